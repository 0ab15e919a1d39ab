/*
 * Kind of console call, as stored in wkeConsoleMessage.type.
 */
namespace BelbeLia
{
  public enum wkeMessageType
  {
    LOG = 0,
    DIR = 1,
    DIR_XML = 2,
    TRACE = 3,
    START_GROUP = 4,
    START_GROUP_COLLAPSED = 5,
    END_GROUP = 6,
    ASSERT = 7
  }
}
