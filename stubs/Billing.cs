// Stand-in for the app store's billing service, which cannot be had here: no store is reached, and every
// purchase answers unpaid unless a test's own call has set answersPaid.
using System;

namespace Billing
{
    public static class Store
    {
        public static bool answersPaid;

        public static bool Buy(string product)
        {
            Console.WriteLine("Buy " + product + (answersPaid ? ": paid" : ": unpaid"));
            return answersPaid;
        }
    }
}
