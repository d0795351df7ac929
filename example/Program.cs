/*
 * Acts as the calling shop: it builds a parameters table from the command-line arguments, then
 * checks that the module registers and initializes. It prints the supported actions, runs Greet
 * and prints the brief result's fields. It returns 1 only when registration or initialization
 * reports failure.
 */
using System;
using System.Collections;
using Quaretix.InShop.Modules;

namespace Example
{
  /// <summary>
  /// Plays the shop's part: reads name=value arguments as the action's parameters, lists the
  /// module's actions, runs its Greet action and prints the brief result.
  /// </summary>
  public static class Program
  {
    public static int Main(string[] args)
    {
      InShopModuleParametersTable parameters = new InShopModuleParametersTable();
      foreach (string arg in args)
      {
        // Splitting into at most two parts keeps any later '=' in the value, so "a=b=c" sets a to
        // "b=c". An argument with no '=' maps its name to an empty string, and a repeated name
        // keeps the last value.
        string[] pair = arg.Split(new[] { '=' }, 2);
        parameters[pair[0]] = pair.Length > 1 ? pair[1] : String.Empty;
      }

      IInShopModuleActionProcessor module = new GreetingModule();
      if (!module.RegisterActionProcessor() || !module.Initialize(new InShopModuleInfrastructure()))
        return 1;

      foreach (InShopModuleActionInfo info in module.GetSupportedActions())
        Console.WriteLine("Action {0}: {1} ({2} parameter(s))", info.ActionName, info.ActionDescription, info.ActionParameters.Count);
      InShopModuleActionInfo action = module.GetSupportedActions().Find(info => info.ActionName == GreetingModule.GreetAction);

      // With no name argument the brief result carries Result False and the error's exception type
      // name as SystemMessageCode, as the container tests expect.
      BriefActionResult result = new BriefActionResult(module.ProcessAction(action.ActionName, parameters));
      Console.WriteLine("Result: {0}", result.Result);
      Console.WriteLine("Error: {0}", result.Error);
      Console.WriteLine("SystemMessageCode: {0}", result.SystemMessageCode);
      foreach (DictionaryEntry entry in result.ResultData)
        Console.WriteLine("ResultData[{0}]: {1}", entry.Key, entry.Value);
      return 0;
    }
  }
}
