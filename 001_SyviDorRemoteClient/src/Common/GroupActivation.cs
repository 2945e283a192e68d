/*
 * Two modes that control how the items of a screen group are activated.
 */
namespace SyviDor.Remote.Client.Common;

public enum GroupActivation
{
    AllActiveWithParent,
    SingleActive,
}
