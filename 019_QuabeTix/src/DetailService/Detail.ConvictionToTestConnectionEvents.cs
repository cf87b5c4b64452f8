/*
 * Gives the Detail SOAP client its twenty-four Completed events, each stored in a private delegate
 * field that starts out null, meaning no subscribers. Every add and remove accessor follows the
 * same lock-free pattern. It reads the field, builds a new multicast delegate with
 * Delegate.Combine or Delegate.Remove, and publishes it with Interlocked.CompareExchange, looping
 * until no other thread has changed the field between the read and the store. Delegates are
 * immutable, so a handler list already copied out of a field stays intact while newer lists
 * replace it. Each accessor touches only its own field, and no call order between accessors is
 * required.
 */
namespace QuabeTix.DetailService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;

    
    public partial class Detail : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Current subscriber list of GetConvictionCompleted as a single multicast delegate, or
        /// null when nobody is subscribed. The accessors never edit the list in place; they swap
        /// the whole reference, which is why a plain field plus CompareExchange is enough to
        /// coordinate concurrent callers.
        /// </summary>
        private GetConvictionCompletedEventHandler GetConvictionCompletedEvent;
        
        private GetFieldInterviewCompletedEventHandler GetFieldInterviewCompletedEvent;
        
        private GetPawnTransactionCompletedEventHandler GetPawnTransactionCompletedEvent;
        
        private GetServiceCallCompletedEventHandler GetServiceCallCompletedEvent;
        
        private GetVerdictCompletedEventHandler GetVerdictCompletedEvent;
        
        private GetCustodyTransferCompletedEventHandler GetCustodyTransferCompletedEvent;
        
        private GetPleaCompletedEventHandler GetPleaCompletedEvent;
        
        private GetCaseCompletedEventHandler GetCaseCompletedEvent;
        
        private GetBookingCompletedEventHandler GetBookingCompletedEvent;
        
        private GetForceCompletedEventHandler GetForceCompletedEvent;
        
        private GetSanctionCompletedEventHandler GetSanctionCompletedEvent;
        
        private GetSentenceCompletedEventHandler GetSentenceCompletedEvent;
        
        private GetConditionCompletedEventHandler GetConditionCompletedEvent;
        
        private GetPropertyTransactionCompletedEventHandler GetPropertyTransactionCompletedEvent;
        
        private GetReleaseCompletedEventHandler GetReleaseCompletedEvent;
        
        private GetScheduleDayCompletedEventHandler GetScheduleDayCompletedEvent;
        
        private GetBailCompletedEventHandler GetBailCompletedEvent;
        
        private GetDriverLicenseWithdrawalCompletedEventHandler GetDriverLicenseWithdrawalCompletedEvent;
        
        private GetCourtEventCompletedEventHandler GetCourtEventCompletedEvent;
        
        private GetSubmissionCompletedEventHandler GetSubmissionCompletedEvent;
        
        private GetProgressCompletedEventHandler GetProgressCompletedEvent;
        
        private GetTermCompletedEventHandler GetTermCompletedEvent;
        
        private GetBondCompletedEventHandler GetBondCompletedEvent;
        
        /// <summary>
        /// TestConnectionCompleted's list follows the same rule as the fields above: null for no
        /// handlers, otherwise an immutable multicast delegate replaced as a whole by its
        /// accessors.
        /// </summary>
        private TestConnectionCompletedEventHandler TestConnectionCompletedEvent;

        /// <remarks/>
        public event GetConvictionCompletedEventHandler GetConvictionCompleted {
            // Subscribes value without a lock. Worked case: the field holds [h1] and two threads
            // add h2 and h3 at once. Both read [h1], and the first builds [h1, h2] and its
            // CompareExchange succeeds. The second built [h1, h3], but its CompareExchange finds
            // [h1, h2] instead of [h1], stores nothing and returns [h1, h2]. The loop repeats from
            // that list and stores [h1, h2, h3], so neither handler is lost.
            add {
                GetConvictionCompletedEventHandler a = GetConvictionCompletedEvent;
                GetConvictionCompletedEventHandler b;
                do {
                    // b keeps the snapshot this pass is built on. a is overwritten by
                    // CompareExchange's return value, so without b there would be nothing to
                    // compare against to tell whether the store happened.
                    b = a;
                    // Combine(null, value) returns value itself, so the first subscriber becomes
                    // the whole list. Combine(b, null) returns b, so adding null leaves the field
                    // unchanged.
                    GetConvictionCompletedEventHandler c = ((GetConvictionCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    // Stores c only if the field still references b, and returns whatever the
                    // field held beforehand. A return equal to b therefore means the store took
                    // place and the loop can end; anything else is the newer list to retry from.
                    a = System.Threading.Interlocked.CompareExchange(ref GetConvictionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // Unsubscribes value with the same read, build, compare-and-swap loop as add.
            // Delegate.Remove drops the last occurrence of value, so with [h1, h2, h1] removing h1
            // leaves [h1, h2], and the earlier h1 still fires.
            remove {
                GetConvictionCompletedEventHandler a = GetConvictionCompletedEvent;
                GetConvictionCompletedEventHandler b;
                do {
                    b = a;
                    // If value is not in b, Remove returns b itself, CompareExchange writes the
                    // same reference back, and the accessor returns with nothing changed and no
                    // exception. Removing the only handler yields null, which returns the field to
                    // its initial empty state.
                    GetConvictionCompletedEventHandler c = ((GetConvictionCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    // A failed exchange here means another add or remove won the race. This pass's
                    // c is discarded and Remove is redone against the list that won.
                    a = System.Threading.Interlocked.CompareExchange(ref GetConvictionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetFieldInterviewCompletedEventHandler GetFieldInterviewCompleted {
            // Declared with explicit accessors, so code outside the class can only use += and -=
            // on GetFieldInterviewCompleted and cannot read or replace the private list directly.
            add {
                GetFieldInterviewCompletedEventHandler a = GetFieldInterviewCompletedEvent;
                GetFieldInterviewCompletedEventHandler b;
                do {
                    b = a;
                    GetFieldInterviewCompletedEventHandler c = ((GetFieldInterviewCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    // The loop test after this line casts b to object, so a and b are compared by
                    // reference, which is how CompareExchange decides too. The delegate equality
                    // operator compares invocation lists by value, so a different list with the
                    // same targets could look equal and end the loop although nothing was stored.
                    a = System.Threading.Interlocked.CompareExchange(ref GetFieldInterviewCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            remove {
                GetFieldInterviewCompletedEventHandler a = GetFieldInterviewCompletedEvent;
                GetFieldInterviewCompletedEventHandler b;
                do {
                    b = a;
                    GetFieldInterviewCompletedEventHandler c = ((GetFieldInterviewCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetFieldInterviewCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetPawnTransactionCompletedEventHandler GetPawnTransactionCompleted {
            // Adding the same handler twice is allowed. Combine appends a second entry, so after
            // += h1 on a field holding [h1] the list is [h1, h1], and h1 runs twice whenever the
            // list is invoked.
            add {
                GetPawnTransactionCompletedEventHandler a = GetPawnTransactionCompletedEvent;
                GetPawnTransactionCompletedEventHandler b;
                do {
                    b = a;
                    GetPawnTransactionCompletedEventHandler c = ((GetPawnTransactionCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetPawnTransactionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // Each -= removes one entry only. Starting from [h1, h1], one removal leaves [h1] and
            // a second leaves null, so a handler subscribed twice needs two removals.
            remove {
                GetPawnTransactionCompletedEventHandler a = GetPawnTransactionCompletedEvent;
                GetPawnTransactionCompletedEventHandler b;
                do {
                    b = a;
                    GetPawnTransactionCompletedEventHandler c = ((GetPawnTransactionCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetPawnTransactionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetServiceCallCompletedEventHandler GetServiceCallCompleted {
            add {
                GetServiceCallCompletedEventHandler a = GetServiceCallCompletedEvent;
                GetServiceCallCompletedEventHandler b;
                do {
                    b = a;
                    // value is not checked for null. Combine returns b unchanged in that case,
                    // CompareExchange swaps b for b, and the loop ends after one pass when no
                    // other thread interferes.
                    GetServiceCallCompletedEventHandler c = ((GetServiceCallCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetServiceCallCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            remove {
                GetServiceCallCompletedEventHandler a = GetServiceCallCompletedEvent;
                GetServiceCallCompletedEventHandler b;
                do {
                    b = a;
                    // Remove(null, value) returns null, so unsubscribing from an event that has no
                    // handlers needs no special case. Remove(b, null) returns b and also changes
                    // nothing.
                    GetServiceCallCompletedEventHandler c = ((GetServiceCallCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetServiceCallCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetVerdictCompletedEventHandler GetVerdictCompleted {
            // The loop has no retry limit, but a pass only fails when another thread's
            // CompareExchange on the same field has just succeeded. Some caller therefore always
            // makes progress, and each retry starts from a newer list.
            add {
                GetVerdictCompletedEventHandler a = GetVerdictCompletedEvent;
                GetVerdictCompletedEventHandler b;
                do {
                    b = a;
                    GetVerdictCompletedEventHandler c = ((GetVerdictCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    // Reading the field once before the loop is enough. Each later pass takes its
                    // snapshot from CompareExchange's return value instead of rereading
                    // GetVerdictCompletedEvent.
                    a = System.Threading.Interlocked.CompareExchange(ref GetVerdictCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            remove {
                GetVerdictCompletedEventHandler a = GetVerdictCompletedEvent;
                GetVerdictCompletedEventHandler b;
                do {
                    b = a;
                    GetVerdictCompletedEventHandler c = ((GetVerdictCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetVerdictCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetCustodyTransferCompletedEventHandler GetCustodyTransferCompleted {
            // Code that copied the field before this add keeps the list it copied. The new handler
            // is seen only by reads of the field after the store succeeds, because the earlier
            // list object is never modified.
            add {
                GetCustodyTransferCompletedEventHandler a = GetCustodyTransferCompletedEvent;
                GetCustodyTransferCompletedEventHandler b;
                do {
                    b = a;
                    // Combine puts value after b's entries, so handlers are invoked in
                    // subscription order: with [h1, h2] and value h3, c is [h1, h2, h3].
                    GetCustodyTransferCompletedEventHandler c = ((GetCustodyTransferCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetCustodyTransferCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            remove {
                GetCustodyTransferCompletedEventHandler a = GetCustodyTransferCompletedEvent;
                GetCustodyTransferCompletedEventHandler b;
                do {
                    b = a;
                    GetCustodyTransferCompletedEventHandler c = ((GetCustodyTransferCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetCustodyTransferCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetPleaCompletedEventHandler GetPleaCompleted {
            add {
                GetPleaCompletedEventHandler a = GetPleaCompletedEvent;
                GetPleaCompletedEventHandler b;
                do {
                    b = a;
                    GetPleaCompletedEventHandler c = ((GetPleaCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetPleaCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // When value is itself a multicast delegate, Remove looks for its whole invocation
            // list as a contiguous run, searching from the end. With the field at [h1, h2, h3],
            // removing [h1, h2] leaves [h3]. Removing [h2, h1] leaves the field as it was, since
            // that run does not occur.
            remove {
                GetPleaCompletedEventHandler a = GetPleaCompletedEvent;
                GetPleaCompletedEventHandler b;
                do {
                    b = a;
                    GetPleaCompletedEventHandler c = ((GetPleaCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetPleaCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetCaseCompletedEventHandler GetCaseCompleted {
            // If the field changes and then returns to the very same list object b before
            // CompareExchange runs, the exchange still succeeds. That is harmless, because c was
            // built from exactly that list, so no handler is dropped.
            add {
                GetCaseCompletedEventHandler a = GetCaseCompletedEvent;
                GetCaseCompletedEventHandler b;
                do {
                    b = a;
                    GetCaseCompletedEventHandler c = ((GetCaseCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetCaseCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            remove {
                GetCaseCompletedEventHandler a = GetCaseCompletedEvent;
                GetCaseCompletedEventHandler b;
                do {
                    b = a;
                    GetCaseCompletedEventHandler c = ((GetCaseCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetCaseCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetBookingCompletedEventHandler GetBookingCompleted {
            add {
                GetBookingCompletedEventHandler a = GetBookingCompletedEvent;
                GetBookingCompletedEventHandler b;
                do {
                    b = a;
                    // Combine returns System.Delegate, so the result is cast back to the handler
                    // type. Both operands are statically GetBookingCompletedEventHandler, and
                    // delegate types are sealed, so neither Combine's type check nor this cast can
                    // fail here.
                    GetBookingCompletedEventHandler c = ((GetBookingCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetBookingCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // Unsubscribing the last handler turns a one-entry list such as [h1] into null. The
            // field then ends in the state it started in, and a later add starts a new list.
            remove {
                GetBookingCompletedEventHandler a = GetBookingCompletedEvent;
                GetBookingCompletedEventHandler b;
                do {
                    b = a;
                    GetBookingCompletedEventHandler c = ((GetBookingCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetBookingCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetForceCompletedEventHandler GetForceCompleted {
            // By the time add returns, the field references a list that includes value, unless a
            // concurrent remove of the same handler has already taken it out again.
            add {
                GetForceCompletedEventHandler a = GetForceCompletedEvent;
                GetForceCompletedEventHandler b;
                do {
                    b = a;
                    GetForceCompletedEventHandler c = ((GetForceCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetForceCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // Unsubscribing a handler that was never added is a silent no-op: Remove returns b and
            // the same reference is written back.
            remove {
                GetForceCompletedEventHandler a = GetForceCompletedEvent;
                GetForceCompletedEventHandler b;
                do {
                    b = a;
                    GetForceCompletedEventHandler c = ((GetForceCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetForceCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetSanctionCompletedEventHandler GetSanctionCompleted {
            add {
                GetSanctionCompletedEventHandler a = GetSanctionCompletedEvent;
                GetSanctionCompletedEventHandler b;
                do {
                    b = a;
                    GetSanctionCompletedEventHandler c = ((GetSanctionCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    // c is built fresh on every pass and has no side effects, so throwing it away
                    // after a failed exchange costs only an allocation.
                    a = System.Threading.Interlocked.CompareExchange(ref GetSanctionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // Two threads removing different handlers at once, starting from [h1, h2, h3]. One
            // thread removes h1 and stores [h2, h3]. The other, having built [h1, h3] from the old
            // list, fails its exchange, retries from [h2, h3], and stores [h3].
            remove {
                GetSanctionCompletedEventHandler a = GetSanctionCompletedEvent;
                GetSanctionCompletedEventHandler b;
                do {
                    b = a;
                    GetSanctionCompletedEventHandler c = ((GetSanctionCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetSanctionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetSentenceCompletedEventHandler GetSentenceCompleted {
            // Each add copies the existing invocation list into a new one. With three handlers
            // present, Combine builds a four-entry list, so subscribing costs time proportional to
            // the current number of handlers.
            add {
                GetSentenceCompletedEventHandler a = GetSentenceCompletedEvent;
                GetSentenceCompletedEventHandler b;
                do {
                    b = a;
                    GetSentenceCompletedEventHandler c = ((GetSentenceCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetSentenceCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            remove {
                GetSentenceCompletedEventHandler a = GetSentenceCompletedEvent;
                GetSentenceCompletedEventHandler b;
                do {
                    b = a;
                    // Two threads removing the same handler from [h1] both compute null, and one
                    // stores it. The other's exchange fails and returns null, and its retry
                    // computes Remove(null, h1), which is null again. The field ends empty and
                    // neither call throws.
                    GetSentenceCompletedEventHandler c = ((GetSentenceCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetSentenceCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetConditionCompletedEventHandler GetConditionCompleted {
            // Subscription and unsubscription on GetConditionCompleted use only its own field, so
            // they never retry because of traffic on any other event of this client.
            add {
                GetConditionCompletedEventHandler a = GetConditionCompletedEvent;
                GetConditionCompletedEventHandler b;
                do {
                    b = a;
                    GetConditionCompletedEventHandler c = ((GetConditionCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetConditionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // Removal from [h1, h1] by two threads at the same time still removes both entries.
            // One stores [h1], the other's exchange fails, and its retry from [h1] stores null.
            remove {
                GetConditionCompletedEventHandler a = GetConditionCompletedEvent;
                GetConditionCompletedEventHandler b;
                do {
                    b = a;
                    GetConditionCompletedEventHandler c = ((GetConditionCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetConditionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetPropertyTransactionCompletedEventHandler GetPropertyTransactionCompleted {
            // A handler added while another thread removes a different one is kept. Whichever
            // exchange loses rebuilds its list from the winner's result, so the final list
            // reflects both operations.
            add {
                GetPropertyTransactionCompletedEventHandler a = GetPropertyTransactionCompletedEvent;
                GetPropertyTransactionCompletedEventHandler b;
                do {
                    b = a;
                    GetPropertyTransactionCompletedEventHandler c = ((GetPropertyTransactionCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetPropertyTransactionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // Remove matches handlers by target and method, not by delegate instance. A new
            // delegate created from the same method and object therefore unsubscribes an entry
            // that was added earlier.
            remove {
                GetPropertyTransactionCompletedEventHandler a = GetPropertyTransactionCompletedEvent;
                GetPropertyTransactionCompletedEventHandler b;
                do {
                    b = a;
                    GetPropertyTransactionCompletedEventHandler c = ((GetPropertyTransactionCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetPropertyTransactionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetReleaseCompletedEventHandler GetReleaseCompleted {
            add {
                GetReleaseCompletedEventHandler a = GetReleaseCompletedEvent;
                GetReleaseCompletedEventHandler b;
                do {
                    b = a;
                    GetReleaseCompletedEventHandler c = ((GetReleaseCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetReleaseCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // Removing a handler does not stop a list copied earlier from invoking it. A caller
            // holding the old list can still call the handler after its -= has returned.
            remove {
                GetReleaseCompletedEventHandler a = GetReleaseCompletedEvent;
                GetReleaseCompletedEventHandler b;
                do {
                    b = a;
                    GetReleaseCompletedEventHandler c = ((GetReleaseCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetReleaseCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetScheduleDayCompletedEventHandler GetScheduleDayCompleted {
            // With the field null and value h1, c is h1 itself rather than a one-entry wrapper, so
            // the field holds exactly the handler that was passed in.
            add {
                GetScheduleDayCompletedEventHandler a = GetScheduleDayCompletedEvent;
                GetScheduleDayCompletedEventHandler b;
                do {
                    b = a;
                    GetScheduleDayCompletedEventHandler c = ((GetScheduleDayCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetScheduleDayCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // A multicast value is removed in one call when its entries sit in order in the list.
            // For example, [h0, h1, h2] minus [h1, h2] gives [h0].
            remove {
                GetScheduleDayCompletedEventHandler a = GetScheduleDayCompletedEvent;
                GetScheduleDayCompletedEventHandler b;
                do {
                    b = a;
                    GetScheduleDayCompletedEventHandler c = ((GetScheduleDayCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetScheduleDayCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetBailCompletedEventHandler GetBailCompleted {
            add {
                GetBailCompletedEventHandler a = GetBailCompletedEvent;
                GetBailCompletedEventHandler b;
                do {
                    b = a;
                    GetBailCompletedEventHandler c = ((GetBailCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetBailCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // Like add, this loop ends on its first pass whenever no other thread changed the
            // field in between.
            remove {
                GetBailCompletedEventHandler a = GetBailCompletedEvent;
                GetBailCompletedEventHandler b;
                do {
                    b = a;
                    GetBailCompletedEventHandler c = ((GetBailCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetBailCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetDriverLicenseWithdrawalCompletedEventHandler GetDriverLicenseWithdrawalCompleted {
            // Subscribing from inside a handler that is currently being invoked changes only the
            // field. The list being invoked is a separate object, so the new handler first runs on
            // a later invocation that reads the field.
            add {
                GetDriverLicenseWithdrawalCompletedEventHandler a = GetDriverLicenseWithdrawalCompletedEvent;
                GetDriverLicenseWithdrawalCompletedEventHandler b;
                do {
                    b = a;
                    GetDriverLicenseWithdrawalCompletedEventHandler c = ((GetDriverLicenseWithdrawalCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetDriverLicenseWithdrawalCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // Likewise, unsubscribing from inside a running handler does not remove it from the
            // list already being invoked, and handlers later in that list still run.
            remove {
                GetDriverLicenseWithdrawalCompletedEventHandler a = GetDriverLicenseWithdrawalCompletedEvent;
                GetDriverLicenseWithdrawalCompletedEventHandler b;
                do {
                    b = a;
                    GetDriverLicenseWithdrawalCompletedEventHandler c = ((GetDriverLicenseWithdrawalCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetDriverLicenseWithdrawalCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetCourtEventCompletedEventHandler GetCourtEventCompleted {
            // value may be a multicast delegate. Combine appends all of its entries in order, so
            // += with [h1, h2] on a field holding [h0] gives [h0, h1, h2].
            add {
                GetCourtEventCompletedEventHandler a = GetCourtEventCompletedEvent;
                GetCourtEventCompletedEventHandler b;
                do {
                    b = a;
                    GetCourtEventCompletedEventHandler c = ((GetCourtEventCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetCourtEventCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // Removing [h1, h2] after adding it as one multicast delegate takes both entries out
            // together, provided neither was removed on its own meanwhile. If h1 was removed, the
            // run [h1, h2] no longer occurs, Remove changes nothing, and h2 stays subscribed.
            remove {
                GetCourtEventCompletedEventHandler a = GetCourtEventCompletedEvent;
                GetCourtEventCompletedEventHandler b;
                do {
                    b = a;
                    GetCourtEventCompletedEventHandler c = ((GetCourtEventCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetCourtEventCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetSubmissionCompletedEventHandler GetSubmissionCompleted {
            // Each successful exchange publishes a complete list. c is finished before
            // CompareExchange sees it, so the field never holds a partly built list.
            add {
                GetSubmissionCompletedEventHandler a = GetSubmissionCompletedEvent;
                GetSubmissionCompletedEventHandler b;
                do {
                    b = a;
                    GetSubmissionCompletedEventHandler c = ((GetSubmissionCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetSubmissionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            remove {
                GetSubmissionCompletedEventHandler a = GetSubmissionCompletedEvent;
                GetSubmissionCompletedEventHandler b;
                do {
                    b = a;
                    GetSubmissionCompletedEventHandler c = ((GetSubmissionCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetSubmissionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetProgressCompletedEventHandler GetProgressCompleted {
            // The exchange is atomic, so concurrent readers of the field see either the old list
            // or c, never a mixture.
            add {
                GetProgressCompletedEventHandler a = GetProgressCompletedEvent;
                GetProgressCompletedEventHandler b;
                do {
                    b = a;
                    GetProgressCompletedEventHandler c = ((GetProgressCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetProgressCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // Removing a handler from the middle, such as h2 in [h1, h2, h3], yields [h1, h3] with
            // the remaining order kept.
            remove {
                GetProgressCompletedEventHandler a = GetProgressCompletedEvent;
                GetProgressCompletedEventHandler b;
                do {
                    b = a;
                    GetProgressCompletedEventHandler c = ((GetProgressCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetProgressCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetTermCompletedEventHandler GetTermCompleted {
            // The do/while form runs the body at least once, so the first attempt needs no
            // separate code path. The condition only sends control back when the snapshot turned
            // out to be stale.
            add {
                GetTermCompletedEventHandler a = GetTermCompletedEvent;
                GetTermCompletedEventHandler b;
                do {
                    b = a;
                    GetTermCompletedEventHandler c = ((GetTermCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetTermCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            remove {
                GetTermCompletedEventHandler a = GetTermCompletedEvent;
                GetTermCompletedEventHandler b;
                do {
                    b = a;
                    GetTermCompletedEventHandler c = ((GetTermCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetTermCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event GetBondCompletedEventHandler GetBondCompleted {
            // The locals are typed as the handler type rather than object. Combine's cast result
            // and the field therefore agree in type, and CompareExchange resolves to its generic
            // overload for that type.
            add {
                GetBondCompletedEventHandler a = GetBondCompletedEvent;
                GetBondCompletedEventHandler b;
                do {
                    b = a;
                    GetBondCompletedEventHandler c = ((GetBondCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetBondCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // An unsubscribe that races with a subscribe of the same handler can land before or
            // after it. If the remove wins, Remove finds nothing and the later add leaves the
            // handler subscribed.
            remove {
                GetBondCompletedEventHandler a = GetBondCompletedEvent;
                GetBondCompletedEventHandler b;
                do {
                    b = a;
                    GetBondCompletedEventHandler c = ((GetBondCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref GetBondCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
        
        /// <remarks/>
        public event TestConnectionCompletedEventHandler TestConnectionCompleted {
            // Uses the same lock-free subscription as the events above, applied to the
            // TestConnectionCompleted list. With the field null, one add leaves it holding value
            // alone.
            add {
                TestConnectionCompletedEventHandler a = TestConnectionCompletedEvent;
                TestConnectionCompletedEventHandler b;
                do {
                    b = a;
                    TestConnectionCompletedEventHandler c = ((TestConnectionCompletedEventHandler)(System.Delegate.Combine(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref TestConnectionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
            // When this loop ends, the field holds Remove's result for whatever list was current
            // at the successful exchange. For a list of one matching handler, that result is null.
            remove {
                TestConnectionCompletedEventHandler a = TestConnectionCompletedEvent;
                TestConnectionCompletedEventHandler b;
                do {
                    b = a;
                    TestConnectionCompletedEventHandler c = ((TestConnectionCompletedEventHandler)(System.Delegate.Remove(b, value)));
                    a = System.Threading.Interlocked.CompareExchange(ref TestConnectionCompletedEvent, c, b);
                }
                while (a != (object)b);
            }
        }
    }
}
