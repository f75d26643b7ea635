/*
 * Discovers business-rule libraries in the application's base directory, composes them through MEF
 * into ComponenentsBRL, then runs all their initialization operations as one parallel DevForce
 * coroutine. StartInitialization builds the catalog and container, composes this instance, and
 * starts the coroutine built by LoadEntitiesCoroutine. On success each component receives the
 * notifications before InitializationCompleted fires. Initialize runs this work on a new thread,
 * InitializeSynch on the caller's thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using IdeaBlade.EntityModel;
using braneTra.BusinessLayer;
using braneTra.Common;
using braneTra.Model;
using Gibraltar.Agent;
using PostSharp.Aspects;
using Gibraltar.Agent.PostSharp;

namespace braneTra.SuiteManager.BRL
{
    public class DevforceProbing
    {
        /// <summary>
        /// Holds the container built by each StartInitialization call; a later call replaces the
        /// earlier one.
        /// </summary>
        CompositionContainer _container;

        /// <summary>
        /// Filled by Compose with every exported IDevforceInitialize found in the loaded
        /// assemblies; it stays null until then, so LoadEntitiesCoroutine needs composition first.
        /// </summary>
        [ImportMany(typeof(IDevforceInitialize))]
        public IEnumerable<IDevforceInitialize> ComponenentsBRL { get; set; }
        public event EventHandler<CoroutineCompletedEventArgs> InitializationCompleted;

        public DevforceProbing()
        {
        }
        
        public void Initialize() 
        {            
            // Returns at once, so completion can only be observed through InitializationCompleted.
            var thread = new Thread(StartInitialization);
            thread.Start(); 
        }

        public void InitializeSynch()
        {
            StartInitialization();
        }

        void StartInitialization()
        {
            var dir = new System.IO.DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            var cat = new AggregateCatalog();
            foreach (var fileInfo in dir.EnumerateFiles())
            {
                // This is a case-sensitive substring match, so any file whose name contains
                // .BRL.dll is probed.
                if (fileInfo.Name.Contains(".BRL.dll"))
                {
                    try
                    {
                        var asm = Assembly.LoadFile(fileInfo.FullName);
                        // Forcing every type to load makes type-load failures throw here, inside
                        // the try, so a broken assembly is logged and left out of the catalog
                        // instead of failing composition later.
                        asm.GetTypes();   
                        cat.Catalogs.Add(new AssemblyCatalog(asm));                     
                    }
                    catch (Exception errLoad)
                    {
                        Log.RecordException(errLoad, "Probing Loading BRL", true);
                    }
                }
            }

            _container = new CompositionContainer(cat);

            var batch = new CompositionBatch();                                
            // Registers this instance so that composition fills its imports.
            AttributedModelServices.AddPart(batch, this);

            try
            {
                _container.Compose(batch);                
                var coroutineOperation = Coroutine.StartParallel(this.LoadEntitiesCoroutine);
                coroutineOperation.Completed += (sender, e) =>
                {
                    if (e.CompletedSuccessfully)
                    {
                        // Each library receives the notifications to take its results.
                        foreach (var item in ComponenentsBRL)
                            item.Completed(e.Notifications);

                        if (InitializationCompleted != null)
                            InitializationCompleted(sender, e);
                    }
                    else
                    {
                        e.MarkErrorAsHandled(); // this error is handled here
                        Log.RecordException(e.Error, "Probing", true);
                    }

                };
            }
            catch (Exception ex)
            {
                Log.RecordException(ex, "Probing", true);
            }
        }

        public IEnumerable<INotifyCompleted> LoadEntitiesCoroutine()
        {
            foreach (var item in ComponenentsBRL)
            {
                foreach (var subItem in item.Initialize())
                {
                    yield return subItem;
                }
            }
        }
    }
}
