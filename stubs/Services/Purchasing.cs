// Stand-in for the Unity IAP plug-in (UnityEngine.Purchasing): product catalogue, store
// initialisation and purchases. By default there is no store, so Initialize reports
// PurchasingUnavailable and nothing is ever paid. A test may set UnityPurchasing.backend to
// plug in a paid store; nothing in stubs/ implements IStoreBackend.
using System;
using System.Collections.Generic;

namespace UnityEngine.Purchasing
{
  public enum ProductType { Consumable, NonConsumable, Subscription }

  public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }

  public enum PurchaseProcessingResult { Complete, Pending }

  public enum PurchaseFailureReason
  {
    PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid,
    UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown
  }

  // Hook for tests: a paid store answering prices and purchases.
  public interface IStoreBackend
  {
    string GetPrice(string productId);
    bool Purchase(string productId);
  }

  public class StandardPurchasingModule
  {
    public static StandardPurchasingModule Instance()
    {
      return new StandardPurchasingModule();
    }
  }

  public class ConfigurationBuilder
  {
    internal readonly List<KeyValuePair<string, ProductType>> products = new List<KeyValuePair<string, ProductType>>();

    public static ConfigurationBuilder Instance(StandardPurchasingModule module)
    {
      return new ConfigurationBuilder();
    }

    public ConfigurationBuilder AddProduct(string id, ProductType type)
    {
      products.Add(new KeyValuePair<string, ProductType>(id, type));
      return this;
    }
  }

  public class ProductDefinition
  {
    public string id;
    public ProductType type;
  }

  public class ProductMetadata
  {
    public string localizedPriceString;
  }

  public class Product
  {
    public ProductDefinition definition;
    public ProductMetadata metadata;
    public bool availableToPurchase;
  }

  public class ProductCollection
  {
    public Product[] all;

    public Product WithID(string id)
    {
      foreach (Product p in all)
      {
        if (p.definition.id == id) return p;
      }
      return null;
    }
  }

  public class PurchaseEventArgs
  {
    public Product purchasedProduct;
  }

  public interface IStoreListener
  {
    void OnInitialized(IStoreController controller, IExtensionProvider extensions);
    void OnInitializeFailed(InitializationFailureReason error);
    PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs args);
    void OnPurchaseFailed(Product product, PurchaseFailureReason failureReason);
  }

  public interface IStoreController
  {
    ProductCollection products { get; }
    void InitiatePurchase(Product product);
  }

  public interface IStoreExtension { }

  public interface IAppleExtensions : IStoreExtension
  {
    void RestoreTransactions(Action<bool> callback);
  }

  public interface IExtensionProvider
  {
    T GetExtension<T>() where T : IStoreExtension;
  }

  public static class UnityPurchasing
  {
    // Null means no store (the default): the game stays unpaid.
    public static IStoreBackend backend;

    private static List<Action> pending = new List<Action>();

    // Called by the engine's frame loop: delivers the answers of the purchases started before.
    internal static void Poll()
    {
      Action[] due = pending.ToArray();
      pending.Clear();
      foreach (Action a in due) a();
    }

    public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
    {
      if (backend == null)
      {
        System.Console.WriteLine("store unavailable");
        // Answered before Initialize returns, while Unity IAP reports initialisation later, once
        // the store has replied.
        listener.OnInitializeFailed(InitializationFailureReason.PurchasingUnavailable);
        return;
      }

      List<Product> list = new List<Product>();
      foreach (KeyValuePair<string, ProductType> entry in builder.products)
      {
        Product p = new Product();
        p.definition = new ProductDefinition { id = entry.Key, type = entry.Value };
        p.metadata = new ProductMetadata { localizedPriceString = backend.GetPrice(entry.Key) };
        p.availableToPurchase = true;
        list.Add(p);
      }
      StoreController controller = new StoreController(listener, backend, new ProductCollection { all = list.ToArray() });
      // Also called synchronously here, while Unity IAP calls it only after the store has
      // answered.
      listener.OnInitialized(controller, new ExtensionProvider());
    }

    private class StoreController : IStoreController
    {
      private readonly IStoreListener listener;
      private readonly IStoreBackend store;
      private readonly ProductCollection collection;

      public StoreController(IStoreListener listener, IStoreBackend store, ProductCollection collection)
      {
        this.listener = listener;
        this.store = store;
        this.collection = collection;
      }

      public ProductCollection products { get { return collection; } }

      // As in a real store, the answer comes later: on the next frame.
      public void InitiatePurchase(Product product)
      {
        pending.Add(() =>
        {
          if (store.Purchase(product.definition.id))
          {
            // The returned Complete or Pending is dropped. Unity IAP keeps a Pending purchase open
            // and delivers it again until it is confirmed.
            listener.ProcessPurchase(new PurchaseEventArgs { purchasedProduct = product });
          }
          else
          {
            listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
          }
        });
      }
    }

    private class ExtensionProvider : IExtensionProvider
    {
      public T GetExtension<T>() where T : IStoreExtension
      {
        object ext = new AppleExtensions();
        return ext is T ? (T)ext : default(T);
      }
    }

    private class AppleExtensions : IAppleExtensions
    {
      public void RestoreTransactions(Action<bool> callback)
      {
        // Always reports failure at once. Apple's store answers later, and gives true when the
        // restore went through.
        callback(false);
      }
    }
  }
}
