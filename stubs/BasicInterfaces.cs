// Stand-in for the shop platform's basic interfaces: only what the module library uses.
namespace Quaretix.InShop.BasicInterfaces
{
  public interface IAbortableAction
  {
    bool IsAbortRequested();
  }

  public interface IAbortRequest
  {
    void RequestAbort();
  }

  public interface IAsyncAction
  {
  }
}
