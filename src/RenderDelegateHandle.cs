/*
 * Turns a managed callback taking byte-buffer, width, height and stride pointers into a function
 * pointer that native code can call. Attach casts the delegate to the private Delegator type,
 * holds it in a GCHandle so the collector keeps it reachable, and publishes Marshal's function
 * pointer in HandlePtr. detach frees that handle and zeroes HandlePtr. Attach calls it before
 * replacing a delegate, and Dispose calls it. enChartPresentation binds one of these to its Render
 * method.
 */
#pragma warning disable CS1591

using System;
using System.Collections.Concurrent;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Reflection;

internal class RenderDelegateHandle : IDisposable
{		
	/// <summary>
	/// CreateDelegate binds the named instance method of target to Delegator and throws if no
	/// matching method can be bound.
	/// </summary>
	public RenderDelegateHandle(object target, string method)
	{
		Attach(System.Delegate.CreateDelegate(typeof(RenderDelegateHandle.Delegator), target, method));
	}

	public RenderDelegateHandle(System.Delegate delegator)
	{
		Attach(delegator);
	}

	private unsafe delegate void Delegator(Byte* byteBuf, Int32* width, Int32* height, Int16* stride);

	public void Attach(System.Delegate target)
	{
		// Replacing a delegate frees the earlier GCHandle first; a null target then leaves the
		// wrapper detached with HandlePtr zero.
		if (this.delegator != null)
		{
			this.detach();
		}

		
		if (target != null)
		{
			// The cast throws InvalidCastException for any delegate that is not a Delegator,
			// leaving the wrapper detached.
			var delegator = (Delegator)target;
			this.delegator = delegator;
			// The function pointer stays callable only while the delegate lives, which this handle
			// guarantees until detach.
			Handle = System.Runtime.InteropServices.GCHandle.Alloc(delegator);
			HandlePtr = Marshal.GetFunctionPointerForDelegate(this.delegator);
		}
		GC.KeepAlive(this);
	}

	private Delegator delegator;
	public void detach()
	{
		// Free clears the handle, so this check makes a second detach or Dispose skip freeing.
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
			// After detach has cleared delegator, this getter throws NullReferenceException.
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
		// Both branches detach, so the outcome is the same whatever disposing is.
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
