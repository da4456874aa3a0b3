/*
 * Base for business-logic classes whose disposal uses reflection to dispose non-public IDisposable
 * instance fields.
 */
namespace Prirerix.Common.Business.Services.Base;

using System;
using System.Linq;

public class CommonBaseBusinessLogic : IDisposable
{
	private bool _disposed = false;
	public void Dispose()
	{
		this.Dispose(true);
		GC.SuppressFinalize(this);
	}
	protected virtual void Dispose(bool disposing)
	{
		if (!_disposed)
		{
			if (disposing)
			{
				// Reads fields of the runtime subclass and skips null values; private fields of
				// intermediate base classes are not returned by GetFields.
				this.GetType().GetFields(System.Reflection.BindingFlags.NonPublic|System.Reflection.BindingFlags.Instance).AsEnumerable().Where(fi=>typeof(IDisposable).IsAssignableFrom(fi.FieldType)).Select(fi=>fi.GetValue(this) as IDisposable).ToList().ForEach(d=>d?.Dispose());
			}
			_disposed = true;
		}
	}
	~CommonBaseBusinessLogic()
	{
		// Passing false leaves managed fields untouched during finalization.
		Dispose(false);
	}
}
