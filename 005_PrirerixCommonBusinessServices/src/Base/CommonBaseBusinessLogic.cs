namespace Prirerix.Common.Business.Services.Base;

using System;
using System.Linq;

public class CommonBaseBusinessLogic : IDisposable
{
	private bool _disposed = false;
	public void Dispose()
	{
		this.Dispose(true);
		// Skips the finalizer, since cleanup has already run.
		GC.SuppressFinalize(this);
	}
	protected virtual void Dispose(bool disposing)
	{
		// Repeated calls, whether from Dispose or the finalizer, do nothing after the first one.
		if (!_disposed)
		{
			if (disposing)
			{
				this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).AsEnumerable().Where(fi=>fi.GetType()==typeof(IDisposable)).Select(fi=>fi).ToList().ForEach(fi=>fi?.GetType().GetMethod("Dispose")!.Invoke(fi,null));
			}
			_disposed = true;
		}
	}
	~CommonBaseBusinessLogic()
	{
		Dispose(false);
	}
}
