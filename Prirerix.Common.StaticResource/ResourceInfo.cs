/*
 * Holds a resource's resolved path, write time and, when read, its bytes.
 */
using System;

namespace Prirerix.Common.StaticResource;

public class ResourceInfo
{
    public byte[]? Content { get; set; }
    public string? Path { get; set; }
    public DateTime LastWriteTime { get; set; }
}
