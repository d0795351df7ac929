/*
 * Checks the rules kept by parameter descriptors and exception classes. These cover which default
 * value types are accepted and how messages are worded depending on the arguments given. They also
 * cover LinkedResource equality ignoring its second argument and HashCodeHelper.Combine depending
 * on argument order.
 */
using System;
using System.Collections.Generic;
using Quaretix.InShop.BusinessLayer.ExternalResource;
using Quaretix.InShop.Modules;
using Xunit;

namespace Modules.Tests
{
  public class DescriptorAndExceptionTests
  {
    [Fact]
    public void DefaultValueTakesOnlyTheListedTypes()
    {
      InShopModuleActionInfoParam actionParam = new InShopModuleActionInfoParam { DefaultValue = 5L };
      // A decimal is refused with an exception and the earlier long default stays, so a rejected
      // set leaves the value unchanged.
      Assert.Throws<EInShopModuleWrongParamTypeException>(() => actionParam.DefaultValue = 5m);
      Assert.Equal(5L, actionParam.DefaultValue);

      InShopModuleTagInfoParam tagParam = new InShopModuleTagInfoParam { DefaultValue = DateTime.Today };
      // For tag parameters a DateTime is accepted and a byte refused.
      Assert.Throws<EInShopModuleWrongParamTypeException>(() => tagParam.DefaultValue = (byte)1);
      Assert.Equal(DateTime.Today, tagParam.DefaultValue);
    }

    [Fact]
    public void TagIsNotExistsNamesTheTemplateOnlyWhenGiven()
    {
      Assert.EndsWith(". Tag 'price' isn't exists in database!", new EInShopModuleTagIsNotExists("price").Message);
      // The template is appended only by the two-argument constructor.
      Assert.EndsWith(". Tag 'price' isn't exists in database!. Template: detail.htm", new EInShopModuleTagIsNotExists("price", "detail.htm").Message);
    }

    [Fact]
    public void MissingRequiredParameterNamesTheActionOnlyWhenGiven()
    {
      // The action prefix appears only when an action name is given.
      Assert.StartsWith("Action 'Greet': Missing required parameter 'name'!", new EInShopModuleActionMissingRequiredParameter("Greet", "name").ToString());
      Assert.StartsWith("Missing required parameter 'name'!", new EInShopModuleActionMissingRequiredParameter("name").ToString());
    }

    [Fact]
    public void TypeMismatchPutsTheReceivedTypeBeforeTheExpectedOne()
    {
      // The constructor takes the expected type before the received one, yet the message names the
      // received type first.
      Assert.StartsWith("Parameter data type mismatch! Cannot implicitly convert parameter 'id' data type 'String' to 'Int32' in action 'Show'.",
        new EInShopModuleActionParameterDataTypeMismatch("Show", "id", "Int32", "String").ToString());
      Assert.StartsWith("Parameter data type mismatch! Cannot implicitly convert parameter 'id' data type 'String' to 'Int32' in tag 'Price'.",
        new EInShopModuleTagParameterDataTypeMismatch("Price", "id", "Int32", "String").ToString());
    }

    [Fact]
    public void LinkedResourcesAreEqualByUrlTypeAndUsage()
    {
      LinkedResource first = new LinkedResource("/a.js", "one", default(EnumResourceType), null);
      LinkedResource second = new LinkedResource("/a.js", "two", default(EnumResourceType), null);

      // Resources with equal URL, type and usage compare equal and hash alike, so the HashSet
      // keeps just one.
      Assert.Equal(first, second);
      Assert.Single(new HashSet<LinkedResource> { first, second });
      // A null URL and an empty one compare equal.
      Assert.Equal(new LinkedResource(null, default(EnumResourceType)), new LinkedResource("", default(EnumResourceType)));
      Assert.NotEqual(first, new LinkedResource("/a.js", (EnumResourceType)1));
      // A different resource type or usage type breaks equality.
      Assert.NotEqual(first, new LinkedResource("/a.js", default(EnumResourceType), (EnumUsageType)1));
    }

    [Fact]
    public void HashCombinationDependsOnOrder()
    {
      // Swapping the arguments changes the result, so combination is order-sensitive.
      Assert.Equal(399, HashCodeHelper.Combine(1, 2));
      Assert.Equal(795, HashCodeHelper.Combine(2, 1));
    }
  }
}
