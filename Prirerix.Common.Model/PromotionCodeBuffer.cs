/*
 * Record holding a code string, a stored length and an id.
 */
using System;

namespace Prirerix.Common.Model
{
    [Serializable]
    public class PromotionCodeBuffer
    {
        public int Id { get; set; }
        public string Code { get; set; }
        public int Length { get; set; }
    }
}
