using System;
using System.Collections.Generic;
using System.Reflection;

namespace Privevex.Noah.JournalModule.Infrastructure
{
    /// <summary>
    /// An event of the journal: the host and the module's parts publish it, and every subscriber
    /// gets the published data. The object of a subscriber is held weakly, so a view model that
    /// is gone no longer gets the event.
    /// </summary>
    public class PubSubEvent<TParam>
    {
        #region Fields

        private readonly List<Subscription> _subscriptions = new List<Subscription>();

        #endregion

        #region Methods

        public void Subscribe(Action<TParam> action)
        {
            lock (_subscriptions)
            {
                _subscriptions.Add(new Subscription(action));
            }
        }

        /// <summary> Hands <paramref name="param"/> to every live subscriber, in the order they subscribed. </summary>
        public void Publish(TParam param)
        {
            List<Action<TParam>> actions = new List<Action<TParam>>();
            lock (_subscriptions)
            {
                for (int i = _subscriptions.Count - 1; i >= 0; i--)
                {
                    Action<TParam> action = _subscriptions[i].GetAction();
                    if (action == null)
                        _subscriptions.RemoveAt(i);
                    else
                        actions.Insert(0, action);
                }
            }

            foreach (Action<TParam> action in actions)
            {
                action(param);
            }
        }

        #endregion

        #region Subscription

        private class Subscription
        {
            private readonly Action<TParam> _staticAction;

            private readonly WeakReference _target;

            private readonly MethodInfo _method;

            public Subscription(Action<TParam> action)
            {
                if (action.Target == null)
                {
                    _staticAction = action;
                }
                else
                {
                    _target = new WeakReference(action.Target);
                    _method = action.Method;
                }
            }

            /// <summary> The subscriber's delegate, or null when its object is gone. </summary>
            public Action<TParam> GetAction()
            {
                if (_staticAction != null)
                    return _staticAction;

                object target = _target.Target;
                return target == null ? null : (Action<TParam>)Delegate.CreateDelegate(typeof(Action<TParam>), target, _method);
            }
        }

        #endregion
    }
}
