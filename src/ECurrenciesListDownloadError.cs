/*
 * Parameterless exception type carrying no message or extra data.
 */
using System;

namespace Quaretix.InShop.Modules
{
  public class ECurrenciesListDownloadError : Exception
  {
    public ECurrenciesListDownloadError()
      : base()
    {
    }
  }
}
