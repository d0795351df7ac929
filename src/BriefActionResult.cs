/*
 * Condenses a full action processor result into its outcome, error text, system message and result
 * data. Empty error text falls back to the error's user message, and then to the message of its
 * last exception. The result data is the same Hashtable object as in the source, not a copy.
 */
using System.Collections;

namespace Quaretix.InShop.Modules
{
  public class BriefActionResult
  {
    public bool Result { get; private set; }
    public string Error { get; private set; }

    public string SystemMessage { get; private set; }
    public string SystemMessageCode { get; private set; }

    public Hashtable ResultData { get; private set; }

    public BriefActionResult(InShopModuleActionProcessorResult actionResult)
    {
      Result = actionResult.Result;
      Error = actionResult.Error;

      if (string.IsNullOrEmpty(Error) && actionResult.ActionError != null)
      {
        Error = actionResult.ActionError.UserMessage;
        if (string.IsNullOrEmpty(Error) && actionResult.ActionError.LastException != null)
          Error = actionResult.ActionError.LastException.Message;
      }
      ResultData = actionResult.ResultData;

      // A null system message leaves SystemMessage null; any other object is stored as its string
      // form.
      if (actionResult.SystemMessage != null)
        SystemMessage = actionResult.SystemMessage.ToString();
      SystemMessageCode = actionResult.SystemMessageCode;
      if (string.IsNullOrEmpty(SystemMessageCode) && actionResult.ActionError != null && actionResult.ActionError.LastException != null)
      {
        // With no explicit code, the exception's type name becomes the code, e.g.
        // "InvalidOperationException".
        SystemMessageCode = actionResult.ActionError.LastException.GetType().Name;
      }
    }
  }
}
