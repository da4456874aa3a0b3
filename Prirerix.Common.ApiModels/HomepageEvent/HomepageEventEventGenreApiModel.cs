/*
 * Holds a genre's integer Value and Id alongside its Name, and is marked Serializable.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Prirerix.Common.ApiModels.HomepageEvent
{
    [Serializable]
    public class HomepageEventEventGenreApiModel
    {
        public int Value { get; set; }

        public int Id { get; set; }
        
        public string Name { get; set; }
    }
}
