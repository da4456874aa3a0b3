/*
 * Wraps a list of data save type models so they can be returned as one object.
 */
using System.Collections.Generic;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.DataSaveType
{
    /// <summary>
    /// DataSaveType API model
    /// </summary>
    public class DataSaveTypesApiModel
    {
        public IList<DataSaveTypeApiModel> DataSaveTypes { get; set; }
    }
}
