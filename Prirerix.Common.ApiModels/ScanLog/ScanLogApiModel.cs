/*
 * Exposes Base.ScanLogApiModel under this namespace. The full base name is needed because both
 * classes share a name, and both constructors only delegate.
 */
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.ScanLog
{
    public class ScanLogApiModel : Prirerix.Common.ApiModels.Base.ScanLogApiModel
    {
        public ScanLogApiModel() : base() { }

        public ScanLogApiModel(Common.Model.ScanLog scanLog) : base(scanLog) { }
    }
}
