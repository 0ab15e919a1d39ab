/*
 * Renderer contract: set up on a window, draw a web view, follow resizes.
 */
using System;

namespace BelbeLia
{
  public interface IRender
  {
    bool Init(IntPtr hWnd);
    void Destory();
    void ReSize(int width, int height);
    void Rend(IntPtr webView);
  }
}
