/*
 * Abstract serializable base that model entities derive from to implement IBaseEntity.
 */
using System;
using Prirerix.Common.Model.Interfaces;

namespace Prirerix.Common.Model.Base
{
    [Serializable]
    public abstract class BaseEntity : IBaseEntity
    {
        protected BaseEntity()
        {
        }
    }
}
