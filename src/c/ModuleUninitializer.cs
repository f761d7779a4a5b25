/*
 * Keeps one process-wide stack of EventHandler callbacks, built by the static constructor. On
 * DomainUnload or ProcessExit it runs every pushed handler, newest first as Stack enumerates from
 * the top, under a shared static lock. AddHandler prepares each delegate with
 * RuntimeHelpers.PrepareDelegate and pushes it under the same lock.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Security;
using System.Runtime.ConstrainedExecution;



namespace c {
	internal class ModuleUninitializer : Stack {
#region Singleton
		static object @lock = new object();
		
		[SecurityCritical]
		static ModuleUninitializer() {
			_ModuleUninitializer = new ModuleUninitializer();
		}
		
		internal static ModuleUninitializer _ModuleUninitializer;
		
		[SecuritySafeCritical]		
		ModuleUninitializer() {
			var d_DomainUnload = new EventHandler(@SingletonDomainUnload);
			AppDomain.CurrentDomain.DomainUnload += d_DomainUnload;
			AppDomain.CurrentDomain.ProcessExit += d_DomainUnload;
		}

		[PrePrepareMethod]
		[SecurityCritical]
		void SingletonDomainUnload(object source, EventArgs arguments) {
			// Enumeration does not pop, so handlers remain afterwards; one that throws stops the
			// handlers below it.
			lock(@lock)
				foreach(EventHandler handler in this)
					handler(source, arguments);
		}
#endregion

		[SecuritySafeCritical]
		internal void AddHandler(EventHandler handler) {
			lock(@lock) {
				// Preparing the delegate in advance readies it for running later from the unload
				// events.
				RuntimeHelpers.PrepareDelegate(handler);
				Push(handler);
			}
		}
	}
}
