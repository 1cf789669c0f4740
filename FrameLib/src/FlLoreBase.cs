/*
 * Base for the protocol helpers. It keeps the shared FlLore so each helper can reach the others.
 */
using Utilities;
namespace FrameLib
{
  public class FlLoreBase
  {
    protected FlLore lore;
    protected FlLoreBase(FlLore lore)
    {
      this.lore = lore;
    }
  }
}
