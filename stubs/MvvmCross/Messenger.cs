// Stand-in for the MvvmCross 3 Messenger plug-in: weak subscriptions by message type, published on the caller's thread.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Cirrious.CrossCore;
using Cirrious.CrossCore.Plugins;

namespace Cirrious.MvvmCross.Plugins.Messenger
{
    public abstract class MvxMessage
    {
        protected MvxMessage(object sender)
        {
            Sender = sender;
        }

        public object Sender { get; private set; }
    }

    public sealed class MvxSubscriptionToken : IDisposable
    {
        readonly Action _dispose;

        internal MvxSubscriptionToken(Guid id, Action dispose)
        {
            Id = id;
            _dispose = dispose;
        }

        public Guid Id { get; private set; }

        public void Dispose()
        {
            _dispose();
        }
    }

    public enum MvxReference { Weak, Strong }

    public interface IMvxMessenger
    {
        MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage;
        void Unsubscribe<TMessage>(MvxSubscriptionToken token) where TMessage : MvxMessage;
        int CountSubscriptionsFor<TMessage>() where TMessage : MvxMessage;
        void Publish(MvxMessage message);
    }

    public class MvxMessengerHub : IMvxMessenger
    {
        /// <summary>A weak subscription holds its action's target weakly, so the subscriber's owner keeps it alive.</summary>
        class Subscription
        {
            public Guid Id = Guid.NewGuid();
            public Delegate Strong;
            public WeakReference Target;
            public MethodInfo Method;

            public bool IsAlive { get { return Strong != null || Target.IsAlive; } }

            public void Invoke(MvxMessage message)
            {
                if (Strong != null)
                {
                    Strong.DynamicInvoke(message);
                    return;
                }
                var target = Target.Target;
                if (target != null)
                    Method.Invoke(target, new object[] { message });
            }
        }

        readonly Dictionary<Type, List<Subscription>> _subscriptions = new Dictionary<Type, List<Subscription>>();

        public MvxSubscriptionToken Subscribe<TMessage>(Action<TMessage> deliveryAction, MvxReference reference = MvxReference.Weak, string tag = null) where TMessage : MvxMessage
        {
            var subscription = new Subscription();
            if (reference == MvxReference.Strong || deliveryAction.Target == null)
                subscription.Strong = deliveryAction;
            else
            {
                subscription.Target = new WeakReference(deliveryAction.Target);
                subscription.Method = deliveryAction.Method;
            }
            lock (_subscriptions)
            {
                List<Subscription> list;
                if (!_subscriptions.TryGetValue(typeof(TMessage), out list))
                    _subscriptions[typeof(TMessage)] = list = new List<Subscription>();
                list.Add(subscription);
            }
            return new MvxSubscriptionToken(subscription.Id, () => Unsubscribe<TMessage>(subscription.Id));
        }

        public void Unsubscribe<TMessage>(MvxSubscriptionToken token) where TMessage : MvxMessage
        {
            if (token != null)
                Unsubscribe<TMessage>(token.Id);
        }

        void Unsubscribe<TMessage>(Guid id)
        {
            lock (_subscriptions)
            {
                List<Subscription> list;
                if (_subscriptions.TryGetValue(typeof(TMessage), out list))
                    list.RemoveAll(s => s.Id == id);
            }
        }

        public int CountSubscriptionsFor<TMessage>() where TMessage : MvxMessage
        {
            lock (_subscriptions)
            {
                List<Subscription> list;
                return _subscriptions.TryGetValue(typeof(TMessage), out list) ? list.Count(s => s.IsAlive) : 0;
            }
        }

        public void Publish(MvxMessage message)
        {
            List<Subscription> targets = new List<Subscription>();
            lock (_subscriptions)
            {
                for (var type = message.GetType(); type != typeof(object); type = type.BaseType)
                {
                    List<Subscription> list;
                    if (_subscriptions.TryGetValue(type, out list))
                    {
                        list.RemoveAll(s => !s.IsAlive);
                        targets.AddRange(list);
                    }
                }
            }
            foreach (var subscription in targets)
                subscription.Invoke(message);
        }
    }

    /// <summary>Registers the messenger when the setup loads the plug-in.</summary>
    public class Plugin : IMvxPlugin
    {
        public void Load()
        {
            Mvx.RegisterSingleton<IMvxMessenger>(new MvxMessengerHub());
        }
    }
}
