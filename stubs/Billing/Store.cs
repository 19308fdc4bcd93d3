// Stand-in for the in-app store (the billing plugin and the app store are not here). Every purchase
// is answered unpaid; only a test's own call to AnswerPaid makes this process's store pay.
namespace Billing
{
    public static class Store
    {
        static bool pays;

        public static void AnswerPaid() { pays = true; }

        public static bool Purchase(string item)
        {
            UnityEngine.Debug.Log("[store] " + item + (pays ? ": paid" : ": unpaid"));
            return pays;
        }
    }
}
