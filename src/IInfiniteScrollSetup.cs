/*
 * Declares a post-setup hook and a per-item update callback.
 */
using UnityEngine;
using UnityEngine.UI;

public interface IInfiniteScrollSetup
{
    void OnPostSetupItems();

    void OnUpdateItem(int itemCount, GameObject obj);
}
