/*
 * Maps a tag entity to a transport shape: one constructor copies the entity's four fields, the
 * empty one serves deserialization, and TagsApiModel wraps a list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Prirerix.Common.ApiModels.Base;

namespace Prirerix.Common.ApiModels.Tag
{
    public class TagApiModel : BaseApiModel
    {
        /// <summary>
        /// Range rejects zero, so a default-initialized Id fails validation.
        /// </summary>
        [Range(1, int.MaxValue)]
        public int Id { get; set; }

        [Range(1, int.MaxValue)]
        public int OrganizerId { get; set; }

        public int TagType { get; set; }

        public string TagName { get; set; }

        public TagApiModel() { }

        public TagApiModel(Model.Tag tag)
        {
            Id = tag.Id;
            OrganizerId = tag.OrganizerId;
            TagType = tag.TagType;
            TagName = tag.TagName;
        }
    }

    public class TagsApiModel
    {
        public IList<TagApiModel> Tags { get; set; }
    }

}
