// Stand-in for MvvmCross 3's platform setup: the steps every platform's setup runs once, in order.
using System;
using System.Collections.Generic;
using System.Reflection;
using Cirrious.CrossCore;
using Cirrious.CrossCore.IoC;
using Cirrious.CrossCore.Plugins;
using Cirrious.MvvmCross.ViewModels;

namespace Cirrious.MvvmCross.Platform
{
    public abstract class MvxSetup
    {
        /// <summary>Container, plug-ins, the app and its Initialize, the view-model loader, then the platform's views.</summary>
        public virtual void Initialize()
        {
            MvxSimpleIoCContainer.Initialize();
            foreach (var plugin in GetPlugins())
                plugin.Load();
            Mvx.RegisterSingleton<IMvxViewModelLoader>(new MvxViewModelLoader());
            var app = CreateApp();
            Mvx.RegisterSingleton<IMvxApplication>(app);
            app.Initialize();
            InitializeViews();
        }

        protected abstract IMvxApplication CreateApp();

        protected virtual IEnumerable<IMvxPlugin> GetPlugins()
        {
            return new IMvxPlugin[] { new Cirrious.MvvmCross.Plugins.Messenger.Plugin() };
        }

        protected virtual void InitializeViews()
        {
        }

        protected IEnumerable<Type> CreatableTypes()
        {
            return GetType().Assembly.CreatableTypes();
        }
    }
}
