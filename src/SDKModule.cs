/*
 * Base class for SDK modules: a name, an initialization order, four async stage hooks, and
 * shutdown and environment hooks, all no-ops by default.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace FenvoVan.Core
{
	public class SDKModule : EventListenerHolder
	{
		/// <summary>
		/// Readonly and never assigned, so it is always 0; subclasses change their order only by
		/// overriding InitializeOrder.
		/// </summary>
		private readonly int mInitializeOrder = 0;
		public string GetName()
		{
			// Uses the runtime type, so a subclass reports its own class name, not SDKModule.
			return this.GetType().Name;
		}

		public virtual int InitializeOrder => mInitializeOrder;

		public virtual Task DoInitializeOnLaunch(List<Type> needInstallDependencies = null)
		{
			return Task.CompletedTask;
		}
		
		public virtual Task DoInitializeOnShowLoading(List<Type> needInstallDependencies = null)
		{
			return Task.CompletedTask;
		}
		
		public virtual Task DoInitializeOnGameAssetReady(List<Type> needInstallDependencies = null)
		{
			return Task.CompletedTask;
		}
		
		public virtual Task DoInitializeOnUserLoginFinish(List<Type> needInstallDependencies = null)
		{
			return Task.CompletedTask;
		}
		
		public virtual void OnShutdown()
		{
			
		}
		
		protected virtual void UpdateEnvironment()
		{
			
		}
	}
}
