/*
 * Contract for objects that can be started and stopped on demand.
 */
namespace Lifecycle {
  interface ILifecycle {
    void Start();
    void Stop();
  }
}
