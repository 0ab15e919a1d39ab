/*
 * Origin of a console message, as stored in wkeConsoleMessage.source.
 */
namespace BelbeLia
{
  public enum wkeMessageSource
  {
    HTML = 0,
    XML = 1,
    JS = 2,
    NETWORK = 3,
    CONSOLE_API = 4,
    OTHER = 5
  }
}
