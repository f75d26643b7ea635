/*
 * Declares a callback that reports a TransactionState change along with its sender.
 */
using braneTra.Common.Enumerations;

namespace braneTra.Common.Delegates
{
    public delegate void TransactionHandler(object sender,TransactionState transactionState);
}
