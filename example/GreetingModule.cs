/*
 * Implements a module with one Greet action and one page identifier. ProcessAction checks the
 * action name and reads the name parameter. It returns either a failed result carrying a
 * missing-parameter error or a successful one with the greeting in ResultData. Registration and
 * initialization do no work and report success.
 */
using System;
using System.Collections.Generic;
using Quaretix.InShop.Modules;

namespace Example
{
  /// <summary>
  /// A module as its author writes it: one action that greets by name.
  /// </summary>
  public class GreetingModule : IInShopModuleActionProcessor
  {
    public const string GreetAction = "Greet";
    public const string PageIdentifier = "greeting";

    public bool RegisterActionProcessor()
    {
      return true;
    }

    public bool Initialize(InShopModuleInfrastructure infrastructure)
    {
      return true;
    }

    public List<InShopModuleActionInfo> GetSupportedActions()
    {
      InShopModuleActionInfo greet = new InShopModuleActionInfo(GreetAction, "Greets by name");
      greet.ActionParameters.Add(new InShopModuleActionInfoParam("name", "Who is greeted", null, true));
      return new List<InShopModuleActionInfo> { greet };
    }

    public List<InshopModulePageIdentifierInfo> GetSupportedPageIdentifiers()
    {
      return new List<InshopModulePageIdentifierInfo> { new InshopModulePageIdentifierInfo(PageIdentifier, "Greeting", true) };
    }

    public InShopModuleActionProcessorResult ProcessAction(string actionName, InShopModuleParametersTable parameters)
    {
      // Any other action name is rejected by throwing rather than by a failed result, so a caller
      // asking for an unknown action gets an exception.
      if (actionName != GreetAction)
        throw new EInShopModuleActionIsNotExists(actionName);

      // The as cast gives null when the parameter is absent or is not a string, so a name passed
      // as a number also takes the failure branch, as does an empty string.
      string name = parameters["name"] as string;
      if (String.IsNullOrEmpty(name))
      {
        InShopModuleActionProcessorResult failed = new InShopModuleActionProcessorResult(false, PageIdentifier);
        // The error travels as an exception object inside ActionError, not as a thrown exception;
        // the failed result still names the page identifier.
        failed.ActionError = new Error { LastException = new EInShopModuleActionMissingRequiredParameter(actionName, "name") };
        return failed;
      }

      InShopModuleActionProcessorResult result = new InShopModuleActionProcessorResult(true, PageIdentifier);
      result.ResultData["greeting"] = "Hello, " + name + "!";
      return result;
    }
  }
}
