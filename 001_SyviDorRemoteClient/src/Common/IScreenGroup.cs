/*
 * Contract for a group of Screen items. It exposes its collection, its activation mode, the active
 * item and all items, plus async hooks for activating an item and for after an item closes.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace SyviDor.Remote.Client.Common;

public interface IScreenGroup
{
    ScreenGroupsCollection Collection { get; }
    
    GroupActivation Activation { get; }
    
    Screen GetActiveItem();
    
    IEnumerable<Screen> GetAllItems();
    
    Task AfterItemClosed(Screen screen);

    Task ActivateItem(Screen screen);
}
