/*
 * Describes a resource link by its URL, optional source data, resource type and usage. Two
 * instances are equal when URL, type and usage match, using ordinal, case-sensitive string
 * comparison; SourceData is ignored. GetHashCode combines the same three values through
 * HashCodeHelper, so equal instances hash alike.
 */
using System;
using Quaretix.InShop.BusinessLayer.ExternalResource;

namespace Quaretix.InShop.Modules
{
  public class LinkedResource : IEquatable<LinkedResource>
  {
    public string Url { get; private set; }
    public string SourceData { get; private set; }
    public EnumResourceType ResourceType { get; private set; }
    public EnumUsageType Usage { get; private set; }

    public LinkedResource(string url, EnumResourceType resourceType)
      : this(url, resourceType, null)
    {
    }

    public LinkedResource(string url, EnumResourceType resourceType, EnumUsageType? usage)
      : this(url, null, resourceType, usage)
    {
    }

    public LinkedResource(string url, string sourceData, EnumResourceType resourceType, EnumUsageType? usage)
    {
      Url = url;
      SourceData = sourceData;

      // A null URL becomes an empty string, which keeps Url.GetHashCode from failing.
      if (Url == null)
        Url = string.Empty;

      ResourceType = resourceType;
      // Without a usage, Usage keeps its enum's zero value, so an omitted usage equals an explicit
      // zero-valued one.
      if (usage.HasValue)
        Usage = usage.Value;
    }

    public bool Equals(LinkedResource other)
    {
      if (other == null)
        return false;

      return Url == other.Url && ResourceType == other.ResourceType && Usage == other.Usage;
    }

    public override bool Equals(object obj) => Equals(obj as LinkedResource);

    public override int GetHashCode()
    {
      return HashCodeHelper.Combine(Url.GetHashCode(), ResourceType.GetHashCode(), Usage.GetHashCode());
    }
  }

  /// <summary>
  /// Helper to hash multiple objects
  /// see https://stackoverflow.com/a/263416
  /// </summary>
  public static class HashCodeHelper
  {
    public static int Combine(int h1, int h2)
    {
      // The unchecked block lets overflow wrap around instead of throwing.
      unchecked
      {
        // Use prime numbers to avoid duplicates among subsets
        return (h1 * 397) ^ h2;
      }
    }

    /// <summary>
    /// Three values nest as Combine(h1, Combine(h2, h3)). Overload resolution picks this form over
    /// the params overload.
    /// </summary>
    public static int Combine(int h1, int h2, int h3)
    {
      return Combine(h1, Combine(h2, h3));
    }

    public static int Combine(params int[] hashes)
    {
      unchecked
      {
        // Same as above, applied for multiple hashes
        int hash = 17;
        // Starting from 17, Combine(1, 2) in params form gives 17*397=6749, 6749^1=6748,
        // 6748*397=2678956, and 2678956^2=2678958.
        foreach (int hashpart in hashes)
          hash = (hash * 397) ^ hashpart;
        return hash;
      }
    }
  }
}
