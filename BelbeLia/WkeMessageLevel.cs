/*
 * Console message severity levels; these numbers are what crosses to native code.
 */
namespace BelbeLia
{
  public enum wkeMessageLevel
  {
    TIP = 0,
    LOG = 1,
    WARNING = 2,
    ERROR = 3,
    DEBUG = 4
  }
}
