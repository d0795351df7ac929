/*
 * Plain result fields: success flag, error text, and removed, added and new counts.
 */
namespace Quaretix.InShop.Modules
{
  public class ExternalResourceUsagesUpdateResult
  {
    public bool Result;
    public string Error;
    public int RemovedCount;
    public int AddedCount;
    public int NewCount;
  }
}
