using System;
using System.Collections.Generic;

namespace Quaretix.InShop.Modules
{
  /// <summary>
  /// Error of an action: the text for the user and the exception behind it.
  /// </summary>
  public class Error
  {
    public string UserMessage { get; set; }
    public Exception LastException { get; set; }
  }

  public class ErrorList : List<Error>
  {
  }
}
