/*
 * Three nested classes model a file-upload details payload. The root holds data, data holds a
 * type, an id and attributes, and attributes hold a url, its signature and an expiry.
 */
using System;

namespace Prirerix.Common.Business.Services.BusinessObjects;

public class PingenFileUploadDetails
{
    #region Public Properties

    public PingenFileUploadDetailsData data { get; set; }

    #endregion
}

public class PingenFileUploadDetailsData
{
    #region Public Properties

    public string type { get; set; }

    public string id { get; set; }

    public PingenFileUploadDetailsAttributes attributes { get; set; }

    #endregion
}

public class PingenFileUploadDetailsAttributes
{
    #region Public Properties

    public string url { get; set; }

    public string url_signature { get; set; }

    /// <summary>
    /// If this is never set, it keeps the default DateTime.MinValue.
    /// </summary>
    public DateTime expires_at { get; set; }

    #endregion
}
