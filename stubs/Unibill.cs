// Stand-in for the Unibill billing service (not rebuilt): it answers unpaid. A purchase fails and a restore
// restores nothing; only a test's own call to CompleteNextPurchase makes the next purchase complete.
using System;
using UnityEngine;

public enum UnibillState { SUCCESS }

public class PurchasableItem
{
    public readonly string Id;
    public PurchasableItem(string id) { Id = id; }
}

public static class Unibiller
{
    public static event Action<UnibillState> onBillerReady;
    public static event Action<bool> onTransactionsRestored;
    public static event Action<PurchasableItem> onPurchaseCancelled;
    public static event Action<PurchasableItem> onPurchaseFailed;
    public static event Action<PurchasableItem> onPurchaseComplete;
    static bool paid;

    public static void Initialise() { Raise(onBillerReady, UnibillState.SUCCESS); }

    public static void initiatePurchase(string id)
    {
        var item = new PurchasableItem(id);
        if (!paid)
        {
            Engine.Print("purchase failed: " + id);
            Raise(onPurchaseFailed, item);
            return;
        }
        paid = false;
        Raise(onPurchaseComplete, item);
    }

    public static void restoreTransactions() { Raise(onTransactionsRestored, true); }

    /// <summary>For tests only: the next purchase completes as if paid.</summary>
    public static void CompleteNextPurchase() { paid = true; }

    // Listeners on scripts of an unloaded scene no longer answer.
    static void Raise<T>(Action<T> handlers, T argument)
    {
        if (handlers == null) return;
        foreach (Action<T> handler in handlers.GetInvocationList())
            if (!(handler.Target is UnityEngine.Object owner) || owner) handler(argument);
    }
}
