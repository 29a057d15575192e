// Plain stand-in for App Store billing (SA.IOSNative.StoreKit with SA.Common.Pattern and
// SA.Common.Models): the store answers unpaid. A purchase fails and a restore finds nothing, each
// answered on the next frame as the App Store answers later. Only FinishTransaction, which a test
// calls itself, makes a transaction go through.
using System;
using SA.Common.Models;
using UnityEngine;

namespace SA.Common.Pattern
{
    public class Singleton<T> where T : class, new()
    {
        static T instance;
        public static T Instance => instance ??= new T();
    }
}

namespace SA.Common.Models
{
    public class Error
    {
        public int Code { get; }
        public string Message { get; }
        public Error(int code, string message) { Code = code; Message = message; }
    }

    public class Result
    {
        public Error Error { get; }
        public bool IsSucceeded => Error == null;
        public Result(Error error = null) { Error = error; }
    }
}

namespace SA.IOSNative.StoreKit
{
    public enum PurchaseState { Purchased, Restored, Deferred, Failed }

    public class Product
    {
        public string Id, LocalizedPrice;
    }

    public class PurchaseResult : Result
    {
        public string ProductIdentifier { get; }
        public PurchaseState State { get; }

        public PurchaseResult(string productIdentifier, PurchaseState state, Error error = null) : base(error)
        {
            ProductIdentifier = productIdentifier;
            State = state;
        }
    }

    public class RestoreResult : Result { }

    public class PaymentManager : SA.Common.Pattern.Singleton<PaymentManager>
    {
        public static event Action<PurchaseResult> OnTransactionComplete;
        public static event Action<RestoreResult> OnRestoreComplete;

        readonly Product[] products =
        {
            new Product { Id = "hunt.ad", LocalizedPrice = "$0.99" },
            new Product { Id = "hunt.all", LocalizedPrice = "$2.99" },
        };

        public void LoadStore(bool forceLoad) { }

        public Product GetProductById(string id) => Array.Find(products, p => p.Id == id);

        public void BuyProduct(string productId)
        {
            Engine.Post(() => FinishTransaction(productId, PurchaseState.Failed));
        }

        public void RestorePurchases()
        {
            Engine.Post(() => OnRestoreComplete?.Invoke(new RestoreResult()));
        }

        // Raises a transaction's result now: Failed (the store's own answer) carries an error.
        public void FinishTransaction(string productId, PurchaseState state)
        {
            Error error = state == PurchaseState.Failed ? new Error(2, "Payment not made") : null;
            OnTransactionComplete?.Invoke(new PurchaseResult(productId, state, error));
        }
    }
}

// Plain stand-ins for the iOS log and native pop-up: they print their text.
public static class ISN_Logger
{
    public static void Log(string message, LogType logType) => Debug.Log(message);
}

public static class IOSNativePopUpManager
{
    public static void showMessage(string title, string message) => Debug.Log("Pop-up: " + title + ": " + message);
}
