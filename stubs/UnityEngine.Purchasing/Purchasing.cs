// Stand-in for UnityEngine.Purchasing (Unity IAP, not rebuilt): a plain stand-in, not the store.
// Initialising succeeds with the builder's products; a purchase fails as unpaid (PaymentDeclined)
// unless a test called UnityPurchasing.PayNextPurchaseForTest() first. No prices are known.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.Purchasing
{
    /// <summary>
    /// Keeps its state in statics that outlive each Initialize until ResetForTests: the receipts of
    /// paid non-consumables, which go back onto matching products at the next Initialize, and a
    /// one-shot pay flag that a paid purchase clears.
    /// </summary>
    public enum ProductType { Consumable, NonConsumable, Subscription }
    public enum PurchaseProcessingResult { Complete, Pending }
    public enum InitializationFailureReason { PurchasingUnavailable, NoProductsAvailable, AppNotKnown }
    public enum PurchaseFailureReason { PurchasingUnavailable, ExistingPurchasePending, ProductUnavailable, SignatureInvalid, UserCancelled, PaymentDeclined, DuplicateTransaction, Unknown }

    public interface IStoreListener
    {
        void OnInitialized(IStoreController controller, IExtensionProvider extensions);
        void OnInitializeFailed(InitializationFailureReason error);
        PurchaseProcessingResult ProcessPurchase(PurchaseEventArgs e);
        void OnPurchaseFailed(Product i, PurchaseFailureReason p);
    }

    public interface IStoreController
    {
        ProductCollection products { get; }
        void InitiatePurchase(Product product);
        void InitiatePurchase(string productId);
    }

    public interface IExtensionProvider { }

    public class StandardPurchasingModule
    {
        private static readonly StandardPurchasingModule instance = new StandardPurchasingModule();
        public static StandardPurchasingModule Instance() { return instance; }
    }

    public class ConfigurationBuilder
    {
        internal readonly List<ProductDefinition> definitions = new List<ProductDefinition>();
        public static ConfigurationBuilder Instance(StandardPurchasingModule module) { return new ConfigurationBuilder(); }

        public ConfigurationBuilder AddProduct(string id, ProductType type)
        {
            definitions.RemoveAll(d => d.id == id);
            definitions.Add(new ProductDefinition(id, type));
            return this;
        }
    }

    public class ProductDefinition
    {
        public string id { get; }
        public ProductType type { get; }
        internal ProductDefinition(string id, ProductType type) { this.id = id; this.type = type; }
    }

    public class ProductMetadata
    {
        /// <summary>Empty: the stand-in knows no price.</summary>
        public string localizedPriceString { get { return ""; } }
    }

    public class Product
    {
        public ProductDefinition definition { get; }
        public ProductMetadata metadata { get; } = new ProductMetadata();
        public bool availableToPurchase { get { return true; } }
        public string receipt { get; internal set; }
        public bool hasReceipt { get { return !string.IsNullOrEmpty(receipt); } }
        internal Product(ProductDefinition definition) { this.definition = definition; }
    }

    public class ProductCollection
    {
        public Product[] all { get; }
        internal ProductCollection(Product[] all) { this.all = all; }
        public Product WithID(string id) { return all.FirstOrDefault(p => p.definition.id == id); }
    }

    public class PurchaseEventArgs
    {
        public Product purchasedProduct { get; }
        public PurchaseEventArgs(Product product) { purchasedProduct = product; }
    }

    public static class UnityPurchasing
    {
        // Receipts of paid non-consumables by product id: the store still knows them at the next Initialize.
        private static readonly Dictionary<string, string> ownedReceipts = new Dictionary<string, string>();
        private static bool payNextPurchase;

        public static void Initialize(IStoreListener listener, ConfigurationBuilder builder)
        {
            Product[] products = builder.definitions.Select(d => new Product(d)).ToArray();
            foreach (Product p in products)
                if (ownedReceipts.TryGetValue(p.definition.id, out string r)) p.receipt = r;
            // OnInitialized is called synchronously, before Initialize returns, unlike Unity IAP,
            // which calls back asynchronously once the store answers.
            listener.OnInitialized(new StoreController(listener, new ProductCollection(products)), new ExtensionProvider());
        }

        /// <summary>Test hook: the next InitiatePurchase is paid.</summary>
        public static void PayNextPurchaseForTest() { payNextPurchase = true; }

        /// <summary>Test hook: nothing owned, next purchase unpaid.</summary>
        public static void ResetForTests()
        {
            ownedReceipts.Clear();
            payNextPurchase = false;
        }

        private class ExtensionProvider : IExtensionProvider { }

        private class StoreController : IStoreController
        {
            private readonly IStoreListener listener;
            public ProductCollection products { get; }

            public StoreController(IStoreListener listener, ProductCollection products)
            {
                this.listener = listener;
                this.products = products;
            }

            public void InitiatePurchase(string productId) { InitiatePurchase(products.WithID(productId)); }

            public void InitiatePurchase(Product product)
            {
                if (product == null)
                {
                    Console.Error.WriteLine("Billing: unknown product");
                    return;
                }
                if (!payNextPurchase)
                {
                    Console.Error.WriteLine("Billing: " + product.definition.id + " not paid");
                    listener.OnPurchaseFailed(product, PurchaseFailureReason.PaymentDeclined);
                    return;
                }
                payNextPurchase = false;
                Console.Error.WriteLine("Billing: " + product.definition.id + " paid");
                if (product.definition.type == ProductType.NonConsumable)
                {
                    product.receipt = "{\"Store\":\"stand-in\",\"ProductId\":\"" + product.definition.id + "\"}";
                    ownedReceipts[product.definition.id] = product.receipt;
                }
                // The result of ProcessPurchase is ignored here, so a purchase answered with
                // Pending is never delivered again, unlike Unity IAP. Only non-consumables get a
                // receipt here, whereas Unity IAP gives any purchased product one.
                listener.ProcessPurchase(new PurchaseEventArgs(product));
            }
        }
    }
}
