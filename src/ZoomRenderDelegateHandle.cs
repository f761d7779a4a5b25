/*
 * Turns a managed zoom callback, taking buffer, width, height and stride pointers plus an LL_RECT
 * pointer, into a native function pointer. Attach casts the delegate, keeps it reachable through a
 * GCHandle and stores Marshal's function pointer in HandlePtr. detach frees the handle and zeroes
 * HandlePtr. Attach calls it before any replacement, and Dispose calls it. enChartPresentation
 * binds one to its RenderZoom method and registers HandlePtr with the engine.
 */
#pragma warning disable CS1591

using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Reflection;
using _ENCHART;

internal class ZoomRenderDelegateHandle : IDisposable
{		
	public ZoomRenderDelegateHandle(object target, string method)
	{
		// CreateDelegate throws if the named method of target cannot be bound to this five-pointer
		// Delegator signature.
		Attach(System.Delegate.CreateDelegate(typeof(ZoomRenderDelegateHandle.Delegator), target, method));
	}

	public ZoomRenderDelegateHandle(System.Delegate delegator)
	{
		Attach(delegator);
	}

	private unsafe delegate void Delegator(Byte* byteBuf, Int32* width, Int32* height, Int16* stride, LL_RECT* llrect);

	public void Attach(System.Delegate target)
	{
		// An earlier delegate is released before the new one is stored; a null target leaves
		// HandlePtr zero.
		if (this.delegator != null)
		{
			this.detach();
		}

		
		if (target != null)
		{
			// Any delegate of a different type fails here with InvalidCastException, and the
			// wrapper stays detached.
			var delegator = (Delegator)target;
			this.delegator = delegator;
			// The delegate must stay alive while native code may call HandlePtr; this handle
			// ensures that until detach.
			Handle = System.Runtime.InteropServices.GCHandle.Alloc(delegator);
			HandlePtr = Marshal.GetFunctionPointerForDelegate(this.delegator);
		}
		GC.KeepAlive(this);
	}

	private Delegator delegator;
	public void detach()
	{
		// Free resets the handle, so repeated detach or Dispose calls do not free twice.
		if(Handle.IsAllocated)			
			Handle.Free();
		this.delegator = null;
		HandlePtr = IntPtr.Zero;
	}

	private System.Runtime.InteropServices.GCHandle Handle;

	internal IntPtr HandlePtr;

	public object Target 
	{ 
		get
		{
			// Throws NullReferenceException once detach has cleared delegator.
			object obj = delegator.Target;
			GC.KeepAlive(this);
			return obj;
		}
	}
	public System.Reflection.MethodInfo Method 
	{ 
		get
		{
			MethodInfo methodInfo = this.delegator.Method;
			GC.KeepAlive(this);
			return methodInfo;
		}
	}

	[HandleProcessCorruptedStateExceptions]
	protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Either branch detaches, so disposing does not change the result.
		if (disposing)
		{
			this.detach();
			return;
		}
		this.detach();
	}

	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
		GC.KeepAlive(this);
	}

}
#pragma warning restore CS1591
