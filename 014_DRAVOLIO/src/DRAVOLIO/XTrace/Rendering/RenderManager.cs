using System;
using System.Collections;
using System.IO;
using System.Threading;
using System.Xml;
using log4net;
using DRAVOLIO.XTrace.Rendering.Renderer;
using DRAVOLIO.XTrace.Rendering.Core;
using DRAVOLIO.XTrace.Rendering.Formatter;
using Support;


namespace DRAVOLIO.XTrace.Rendering
{


/// <summary>
/// Verwaltet das Rendern kompletter Objektstrukturen, auf Basis von Rendering-Regeln,
/// die wiederum teilweise von verschiedenen Quellen in den RenderManager injiziert werden können.
/// </summary>
public class RenderManager
{
    /// <summary>Separators the formatters put between lines, elements, name, type and value.</summary>
    public const string LINE_SEPARATOR = "\r\n";
    public const string ELEMENT_SEPARATOR = ", ";
    public const string FIELD_NAME_TYPE_SEPARATOR = " (";
    public const string TYPE_VALUE_SEPARATOR = ") = ";
    public const string VALUE_SPACER = "";

                                        /// <summary>
                                        /// Ein RendererRegistry verwaltet eine 1-1-Beziehung zwischen einem gerenderten Type
                                        /// (Objekt-Klasse/-Interface) und einer IRendererFactory.
                                        /// </summary>
                                        private class RendererRegistry
                                        {
                                            private Hashtable i_mappingHashtable;

                                            public void Clear2()
                                            {
                                                i_mappingHashtable.Clear();
                                            }



                                            /// <summary>
                                            /// Speichert die Zuordnung zwischen dem speziellen Renderer eines Objekttyps.
                                            /// </summary>
                                            public void Register(string renderedTypeName, IRendererFactory rendererFactory)
                                            {
                                                i_mappingHashtable[renderedTypeName] = rendererFactory;
                                            }



                                            /// <summary>
                                            /// Sucht das speziellen Renderer zu einem Objekttyp heraus.
                                            /// </summary>
                                            public IRendererFactory Find(string renderedTypeName)
                                            {
                                                return (IRendererFactory) i_mappingHashtable[renderedTypeName];
                                            }

                                            /// <summary>
                                            /// Constructor that just creates an empty hash table.
                                            /// </summary>
                                            public RendererRegistry()
                                            {
                                                i_mappingHashtable = new Hashtable();
                                            }

                                        }



                                        #region DefaultRenderer- und DefaultFormatter-Implementierungen

                                        /// <summary>
                                        /// Ein einfacher Default-Renderer, der Primitive-Typen "rendert".
                                        /// </summary>
                                        private class ToStringRenderer : IValueRenderer
                                        {
                                            public void EmitElement(IValueRendererContext context)
                                            {
                                                context.EmitString( context.FieldValue.ToString() );
                                            }
                                        }

                                        /// <summary>
                                        /// ValueRenderableAdapter - ein IValueRenderer, der ein IValueRenderable rendert.
                                        /// </summary>
                                        private class ValueRenderableAdapter : IValueRenderer
                                        {
                                            public void EmitElement(IValueRendererContext context)
                                            {
                                                ((IValueRenderable)context.FieldValue).DoRender(context);
                                            }
                                        }


                                        /// <summary>
                                        /// StructRenderableAdapter - ein IStructRenderer, der ein IStructRenderable rendert.
                                        /// </summary>
                                        private class StructRenderableAdapter : IStructRenderer
                                        {
                                            public void EmitElement(IStructRendererContext context)
                                            {
                                                ((IStructRenderable)context.FieldValue).DoRender(context);
                                            }
                                        }

                                        #endregion


                                        #region Konfigurations-Helfer

                                        /// <summary>
                                        /// Die ConfigFileWatcher sorgt für eine Abhängigkeit des RenderManagers von einer Datei:
                                        /// Wird diese Datei verändert, so wird der RenderManager mit der Datei reconfiguriert.
                                        /// </summary>
                                        private sealed class ConfigFileWatcher
                                        {
                                            private const int DELAY_MS = 500;
                                            private FileInfo i_fileinfo;
                                            private RenderManager i_renderManager;
                                            private Timer i_reconfigTimer;
                                            private FileSystemWatcher i_fileSystemWatcher;



                                            internal static ConfigFileWatcher Watch(RenderManager manager, FileInfo fileinfo)
                                            {
                                                ConfigFileWatcher obj = new ConfigFileWatcher(manager, fileinfo);
                                                return obj;
                                            }



                                            internal static void StopWatching(ConfigFileWatcher instance)
                                            {
                                                instance.Detach();
                                            }



                                            private ConfigFileWatcher(RenderManager manager, FileInfo fileinfo)
                                            {
                                                //
                                                // Funktionsparameter
                                                //
                                                i_renderManager = manager;
                                                i_fileinfo = fileinfo;

                                                //
                                                // (1) FileWatcher einrichten, der die Konfigurationsdatei überwacht
                                                //
                                                i_fileSystemWatcher = new FileSystemWatcher();
                                                i_fileSystemWatcher.Path   = i_fileinfo.DirectoryName;
                                                i_fileSystemWatcher.Filter = i_fileinfo.Name;
                                                i_fileSystemWatcher.NotifyFilter =
                                                        NotifyFilters.LastWrite | NotifyFilters.FileName | NotifyFilters.CreationTime;

                                                i_fileSystemWatcher.Changed += new FileSystemEventHandler(FileChanged);
                                                i_fileSystemWatcher.Created += new FileSystemEventHandler(FileChanged);
                                                i_fileSystemWatcher.Deleted += new FileSystemEventHandler(FileChanged);
                                                i_fileSystemWatcher.Renamed += new RenamedEventHandler(FileRenamed);


                                                //
                                                // (2) Timer, provisorisch ausgeschaltet.
                                                //
                                                i_reconfigTimer = new Timer(new TimerCallback(this.TimerTick), null, Timeout.Infinite, Timeout.Infinite);


                                                //
                                                // (3) FileWatcher hochfahren
                                                //
                                                i_fileSystemWatcher.EnableRaisingEvents = true;
                                            }



                                            private void Detach()
                                            {
                                                if (this.i_fileSystemWatcher != null)
                                                {
                                                    i_fileSystemWatcher.EnableRaisingEvents = false;

                                                    i_fileSystemWatcher.Changed -= new FileSystemEventHandler(FileChanged);
                                                    i_fileSystemWatcher.Created -= new FileSystemEventHandler(FileChanged);
                                                    i_fileSystemWatcher.Deleted -= new FileSystemEventHandler(FileChanged);
                                                    i_fileSystemWatcher.Renamed -= new RenamedEventHandler(FileRenamed);

                                                    i_fileSystemWatcher = null;
                                                }
                                            }



                                            private void  FileChanged(object sender, FileSystemEventArgs e)
                                            {
                                                    i_renderManager.Logger.Debug("File '" + e.ChangeType + "' Watcher: Event " + i_fileinfo.FullName + " . . .");
                                                    i_reconfigTimer.Change(DELAY_MS, Timeout.Infinite);
                                            }



                                            private void  FileRenamed(object sender, RenamedEventArgs e)
                                            {
                                                    i_renderManager.Logger.Debug("File '" + e.ChangeType + "' Watcher: Event " + i_fileinfo.FullName + " . . .");
                                                    i_reconfigTimer.Change(DELAY_MS, Timeout.Infinite);
                                            }



                                            private void  TimerTick(object state)
                                            {
                                                i_renderManager.ConfigureAndWatch(i_fileinfo);
                                            }

                                        }

                                        #endregion


                                        #region Instanz-Erzeugung und Lebensdauer

                                        static RenderManager i_instance;
                                        ILog i_logger;

                                        RendererRegistry i_rendererRepository;
                                        IRendererFactory i_standardRendererFactory;
                                        IRendererFactory i_defaultRendererFactory;
                                        IRendererFactory i_currentRendererFactory;
                                        IFormatterFactory i_defaultFormatterFactory;
                                        IFormatterFactory i_currentFormatterFactory;

                                        int i_maxLevels;
                                        string i_nullReferenceMsgText;
                                        string i_cyclicReferenceMsgText;
                                        string i_outputLimitationMsgText;

                                        ConfigFileWatcher i_fileWatcherClass;



                                        /// <summary>
                                        /// liefert die einzige Instanz des RenderManagers.
                                        /// </summary>
                                        public static RenderManager GetInstance()
                                        {
                                            //
                                            // es gibt nur einen RenderManager, der explizit (.Configure())
                                            // angelegt/konfigurieret wird!
                                            //
                                            if (i_instance == null)
                                            {
                                                i_instance = new RenderManager();
                                                i_instance.recacheSetup();
                                            }


                                            return i_instance;
                                        }



                                        /// <summary>
                                        /// Die, für RenderManager-interne Log-Meldungen-benutzte Logger-Instanz liefert die log4net-Logger-Instanz.
                                        /// </summary>
                                        public ILog Logger
                                        {
                                            get
                                            {
                                                return i_logger;
                                            }
                                        }



                                        /// <summary>
                                        /// NullReferenceMsgText ist die Ersatzdarstellung einer Null-Referenz.
                                        /// </summary>
                                        public string NullReferenceMsgText
                                        {
                                            get
                                            {
                                                return i_nullReferenceMsgText;
                                            }

                                            set
                                            {
                                                i_nullReferenceMsgText = value == null ? String.Empty : value;
                                            }
                                        }



                                        /// <summary>
                                        /// CyclicReferenceMsgText ist die Ersatzdarstellung einer zyklischen Referenz.
                                        /// </summary>
                                        public string CyclicReferenceMsgText
                                        {
                                            get
                                            {
                                                return i_cyclicReferenceMsgText;
                                            }

                                            set
                                            {
                                                i_cyclicReferenceMsgText = value == null ? String.Empty : value;
                                            }
                                        }



                                        /// <summary>
                                        /// OutputLimitationMsgText ist die Ersatzdarstellung einer zu langen Ausgabe.
                                        /// </summary>
                                        public string OutputLimitationMsgText
                                        {
                                            get
                                            {
                                                return i_outputLimitationMsgText;
                                            }

                                            set
                                            {
                                                i_outputLimitationMsgText = value == null ? String.Empty : value;
                                            }
                                        }



                                        /// <summary>
                                        /// MaxLevels ist die maximale Rekursionstiefe beim Rendern.
                                        /// </summary>
                                        public int MaxLevels
                                        {
                                            get
                                            {
                                                return i_maxLevels;
                                            }

                                            set
                                            {
                                                i_maxLevels = RenderContext.ClampMaxLevels(value);
                                            }
                                        }



                                        /// <summary>
                                        /// DefaultRenderer-Property;
                                        /// legt fest, welcher Renderer "aktuell" der Default-Renderer ist. (Es gibt verschiedene Default-Renderer-Möglichkeiten.)
                                        /// </summary>
                                        public IRendererFactory DefaultRenderer
                                        {
                                            get
                                            {
                                                return i_currentRendererFactory;
                                            }

                                            set
                                            {
                                                i_currentRendererFactory = (value != null) ? value : i_defaultRendererFactory;
                                            }
                                        }



                                        /// <summary>
                                        /// DefaultFormatter-Property;
                                        /// legt fest, welcher Formatter "aktuell" der Default-Formatter ist.
                                        /// </summary>
                                        public IFormatterFactory DefaultFormatter
                                        {
                                            get
                                            {
                                                return i_currentFormatterFactory;
                                            }

                                            set
                                            {
                                                i_currentFormatterFactory = (value != null) ? value : i_defaultFormatterFactory;
                                            }
                                        }

                                        #endregion



                                        #region Public-Interface

                                        /// <summary>
                                        /// Clear löscht die Rendering-Regeln. Danach müssen alle Rendering-Regeln
                                        /// wieder einzeln hinzugefügt werden - auch die Regeln für die Standard-Objekt-Klassen!
                                        /// </summary>
                                        public void Clear()
                                        {
                                            i_rendererRepository.Clear2();
                                        }



                                        /// <summary>
                                        /// Setzt den RenderManager auf die Standard-Einstellungen zurück.
                                        /// </summary>
                                        public void Configure()
                                        {
                                            this.recacheSetup();
                                        }



                                        /// <summary>
                                        /// Liest die Konfigurationsinformationen aus einer angegebenen Datei.
                                        /// </summary>
                                        public void Configure(FileInfo fileinfo)
                                        {
                                            this.recacheSetup();
                                            this.ConfigureInternal(fileinfo, false);
                                        }



                                        /// <summary>
                                        /// Liest die Konfigurationsinformationen aus einer angegebenen Datei, und legt einen FileWatcher an,
                                        /// der den RenderManager automatisch mit der Datei refresht (wenn die per external Konfiguratiousprogramm
                                        /// geändert wird, oder die Datei überschrieben wird).
                                        /// </summary>
                                        public void ConfigureAndWatch(FileInfo fileinfo)
                                        {
                                            this.recacheSetup();
                                            this.ConfigureInternal(fileinfo, true);
                                        }



                                        /// <summary>
                                        /// Liest die Konfigurationsinformationen aus einem Stream.
                                        /// </summary>
                                        public void Configure(Stream stream)
                                        {
                                            this.recacheSetup();
                                            this.ConfigureInternal(stream);
                                        }



                                        /// <summary>
                                        /// Liest die Konfigurationsinformationen aus einem XmlElement.
                                        /// </summary>
                                        public void Configure(XmlElement setup)
                                        {
                                            recacheSetup();
                                            this.ConfigureInternal(setup);
                                        }



                                        /// <summary>
                                        /// Fügt dem RenderManager einen neuen/ersetzenden Mechanismus hinzu, der ein Objekt
                                        /// vom besagten Typ in besagtes Rendering übersetzt.
                                        /// </summary>
                                        public bool AddRenderer(string renderedTypeName, IRendererFactory rendererFactory)
                                        {
                                            if (renderedTypeName == null || renderedTypeName == String.Empty)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because of missing rendered Type.");
                                                return false;
                                            }

                                            if (rendererFactory == null)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because missing renderer implementation.");
                                                return false;
                                            }



                                            System.Type renderedType = System.Type.GetType(renderedTypeName);

                                            if (renderedType == null)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because the rendered Type '" + renderedTypeName + "' couldn't be created with Type.GetType: " + renderedTypeName);
                                                return false;
                                            }



                                            if (  ! (rendererFactory is GenericRendererFactory) )
                                            {
                                                IRenderer rendererX = rendererFactory.Create();
                                                if ((! (rendererX is IStructRenderer))  &&
                                                    (! (rendererX is IValueRenderer)))
                                                {
                                                    i_logger.Warn(
                                                       "Rendering rule is ignored, " +
                                                       "because the renderer instance for '" + renderedTypeName + "' " +
                                                       "created by '" + rendererFactory.GetType().AssemblyQualifiedName + "' " +
                                                       "neither implements an IStructRenderer nor an IValueRenderer. Check the factory '" + rendererFactory.GetType().AssemblyQualifiedName + "'.");
                                                    return false;
                                                }
                                            }
                                            else
                                            {
                                                GenericTypeDescriptor currentGenericTypeDescriptor
                                                        = new GenericTypeDescriptor(renderedTypeName);

                                                if ( currentGenericTypeDescriptor.ParamCount !=
                                                     ((GenericRendererFactory)rendererFactory).TypeDescriptor.ParamCount )
                                                {
                                                    i_logger.Warn(
                                                           "Rendering rule is ignored, " +
                                                           "because the generic renderer '" + renderedTypeName + "' " +
                                                           "needs different method parameters than the given generic factory '" + rendererFactory.GetType().AssemblyQualifiedName + "' provides.");
                                                    return false;
                                                }
                                            }



                                            i_rendererRepository.Register(renderedType.AssemblyQualifiedName, rendererFactory);

                                            i_logger.Debug(
                                                   "Added rendering rule ("
                                                   + renderedTypeName
                                                   + ","
                                                   + rendererFactory.GetType().AssemblyQualifiedName
                                                   + ")");

                                            return true;
                                        }



                                        /// <summary>
                                        /// dito - aber es wird sicher festgelegt, daß das der gerenderte Objekt-Typ ist.
                                        /// </summary>
                                        public bool AddRenderer(System.Type renderedType, IRendererFactory rendererFactory)
                                        {
                                            if (renderedType == null)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because missing renderedType.");
                                                return false;
                                            }

                                            if (rendererFactory == null)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because missing renderer implementation.");
                                                return false;
                                            }

                                            return AddRenderer(renderedType.AssemblyQualifiedName, rendererFactory);
                                        }


                                        /// <summary>
                                        /// Fügt dem RenderManager einen neuen/ersetzenden Mechanismus hinzu, der ein Objekt
                                        /// vom besagten Typ in besagtes Rendering übersetzt.
                                        /// </summary>
                                        public bool AddRenderer(string renderedTypeName, System.Type rendererType)
                                        {
                                            if (renderedTypeName == null || renderedTypeName == String.Empty) {
                                                i_logger.Warn("Rendering rule is ignored, because missing rendered Type.");
                                                return false;
                                            }

                                            if (rendererType == null)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because missing renderer instance.");
                                                return false;
                                            }


                                            IRendererFactory rendererFactory = instantiateRenderer(rendererType.AssemblyQualifiedName, null);

                                            if (rendererFactory == null)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because of missing renderer instance creation for Type '" + rendererType.AssemblyQualifiedName + "'.");
                                                return false;
                                            }


                                            return AddRenderer(renderedTypeName, rendererFactory);
                                        }



                                        /// <summary>
                                        /// dito - aber es wird sicher festgelegt, daß das der gerenderte Objekt-Typ ist.
                                        /// </summary>
                                        public bool AddRenderer(System.Type renderedType, System.Type rendererType)
                                        {
                                            if (renderedType == null)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because missing renderedType.");
                                                return false;
                                            }

                                            if (rendererType == null)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because missing renderer instance.");
                                                return false;
                                            }


                                            IRendererFactory rendererFactory = instantiateRenderer(rendererType.AssemblyQualifiedName, null);

                                            if (rendererFactory == null)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because of missing renderer instance creation for Type '" + rendererType.AssemblyQualifiedName + "'.");
                                                return false;
                                            }


                                            return AddRenderer(renderedType.AssemblyQualifiedName, rendererFactory);
                                        }



                                        /// <summary>
                                        /// dito - aber der Renderer-Type ist eine Zeichenkette
                                        /// </summary>
                                        public bool AddRenderer(string renderedTypeName, string rendererTypeName)
                                        {
                                            if (renderedTypeName == null || renderedTypeName == String.Empty) {
                                                i_logger.Warn("Rendering rule is ignored, because missing rendered Type.");
                                                return false;
                                            }

                                            if (rendererTypeName == null || rendererTypeName == String.Empty)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because missing renderer Type name.");
                                                return false;
                                            }


                                            System.Type rendererType = System.Type.GetType(rendererTypeName);
                                            if (rendererType == null)
                                            {
                                                i_logger.Warn(
                                                   "Rendering rule for '" + renderedTypeName + "' is ignored, " +
                                                   "because the Renderer '" + rendererTypeName + "' " +
                                                   "couldn't be created with Type.GetType: " + rendererTypeName);
                                                return false;
                                            }


                                            return AddRenderer(renderedTypeName, rendererType);
                                        }



                                        /// <summary>
                                        /// dito - aber der Renderer-Type ist eine Zeichenkette
                                        /// </summary>
                                        public bool AddRenderer(System.Type renderedType, string rendererTypeName)
                                        {
                                            if (renderedType == null)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because missing renderedType.");
                                                return false;
                                            }

                                            if (rendererTypeName == null || rendererTypeName == String.Empty)
                                            {
                                                i_logger.Warn("Rendering rule is ignored, because missing renderer Type name.");
                                                return false;
                                            }


                                            System.Type rendererType = System.Type.GetType(rendererTypeName);
                                            if (rendererType == null)
                                            {
                                                i_logger.Warn(
                                                   "Rendering rule for '" + renderedType.AssemblyQualifiedName + "' is ignored, " +
                                                   "because the Renderer '" + rendererTypeName + "' " +
                                                   "couldn't be created with Type.GetType: " + rendererTypeName);
                                                return false;
                                            }


                                            return AddRenderer(renderedType.AssemblyQualifiedName, rendererType);
                                        }



                                        /// <summary>
                                        /// Fügt dem RenderManager einen neuen/ersetzenden Mechanismus hinzu, um ein Objekt
                                        /// vom besagten Typ in ein "Standard-"(Objekt-Interassen-)Rendering zu übersetzen.
                                        /// </summary>
                                        public bool AddStandardRenderer(string renderedTypeName)
                                        {
                                            return AddRenderer(renderedTypeName, i_standardRendererFactory);
                                        }



                                        /// <summary>
                                        /// dito - aber es wird sicher festgelegt, daß das der gerenderte Objekt-Typ ist.
                                        /// </summary>
                                        public bool AddStandardRenderer(System.Type renderedType)
                                        {
                                            return AddRenderer(renderedType, i_standardRendererFactory);
                                        }

                                        #endregion



                                        #region Object-Hierarchy-Methoden

                                        private IRenderer getRendererFromClassType(System.Type objType)
                                        {
                                            IRenderer renderer = null;

                                            string              objTypeName    = objType.AssemblyQualifiedName;
                                            GenericTypeDescriptor currentGenericTypeDescriptor = new GenericTypeDescriptor(objTypeName);

                                            IRendererFactory rendererFactory = i_rendererRepository.Find(objTypeName);

                                            if ((rendererFactory == null) && currentGenericTypeDescriptor.IsGeneric)
                                            {
                                                rendererFactory = i_rendererRepository.Find(currentGenericTypeDescriptor.OpenTypeName + currentGenericTypeDescriptor.Assembly);
                                            }

                                            if (rendererFactory != null)
                                            {
                                                if (rendererFactory is GenericRendererFactory)
                                                {
                                                    if (currentGenericTypeDescriptor.IsGeneric)
                                                    {
                                                        renderer = ((GenericRendererFactory)rendererFactory).CreateRenderer(currentGenericTypeDescriptor.Parameters);
                                                    }
                                                    else
                                                    {
                                                        renderer = null;
                                                    }
                                                }
                                                else
                                                {
                                                    renderer = rendererFactory.Create();
                                                }
                                            }

                                            return renderer;
                                        }


                                        internal RendererSet BuildRendererSet(
                                                                            IContext currentContext,
                                                                            System.Type objClass,
                                                                            RendererSet objX
                                                                )
                                        {


                                            //
                                            // RenderChain Anfang/Ursprung in der .net-Hierarchie herausfinden..
                                            //
                                            RendererSet           renderChain = new RendererSet(objX);
                                            System.Type[]         typeHierarchy       = new System.Type[0];
                                            System.Type           currentTypeHierarchyClass;

                                            for (currentTypeHierarchyClass = objClass;
                                                 currentTypeHierarchyClass != null;
                                                 currentTypeHierarchyClass = currentTypeHierarchyClass.BaseType)
                                            {
                                                IRenderer currentRenderer = getRendererFromClassType(currentTypeHierarchyClass);

                                                if ((currentRenderer is IStructRenderer)  ||
                                                    (currentRenderer is IValueRenderer))
                                                {
                                                    renderChain.Add(
                                                        new RendererSet.RendererEntry(
                                                                currentTypeHierarchyClass,
                                                                currentRenderer));

                                                    typeHierarchy = currentTypeHierarchyClass.GetInterfaces();
                                                    break;
                                                }
                                            }


                                            //
                                            // Die Verarbeitung an .net-Hierarchie-Enden angelegt und die gesammelten Interfaces
                                            // durchtesten..
                                            //
                                            System.Type[]             objInterfaces = objClass.GetInterfaces();
                                            foreach (System.Type objInterface in objInterfaces)
                                            {
                                                //
                                                // im nächsten if-Statement wird sichergestellt, daß Interfaces nicht
                                                // doppelt als Link bei der RenderChain angenommen werden.
                                                //

                                                if (! contains(typeHierarchy, objInterface))
                                                {
                                                    IRenderer currentRenderer = getRendererFromClassType(objInterface);

                                                    if ((currentRenderer is IStructRenderer)  ||
                                                        (currentRenderer is IValueRenderer))
                                                    {
                                                        renderChain.Add(
                                                                    new RendererSet.RendererEntry(objInterface, currentRenderer));
                                                    }
                                                }
                                            }


                                            if (renderChain.Count == 0)
                                            {
                                                if (currentContext.FieldValue is IStructRenderable)
                                                {
                                                    renderChain.Add(new RendererSet.RendererEntry(objClass, new StructRenderableAdapter()));
                                                }
                                                else if (currentContext.FieldValue is IValueRenderable)
                                                {
                                                    renderChain.Add(new RendererSet.RendererEntry(objClass, new ValueRenderableAdapter()));
                                                }
                                                else if (objClass.IsPrimitive)
                                                {
                                                    renderChain.Add(new RendererSet.RendererEntry(objClass, new ToStringRenderer()));
                                                }
                                                else
                                                {
                                                    renderChain.Add(new RendererSet.RendererEntry(objClass, i_currentRendererFactory.Create()));
                                                }
                                            }


                                            return renderChain;
                                        }



                                        private bool contains(System.Type[] types, System.Type type)
                                        {
                                            foreach (System.Type currentType in types)
                                            {
                                                if (currentType == type) return true;
                                            }
                                            return false;
                                        }


                                        #endregion



                                        #region Konstruktor, Init-Code

                                        private RenderManager()
                                        {
                                            i_logger                    = LogManager.GetLogger(typeof(RenderManager));
                                            i_rendererRepository        = new RendererRegistry();
                                            i_standardRendererFactory   = new RendererFactory(typeof(StandardRenderer));
                                            i_defaultRendererFactory    = new RendererFactory(typeof(StandardRenderer));
                                            i_defaultFormatterFactory   = new FormatterFactory(typeof(TextFormatter));
                                        }



                                        private void recacheSetup()
                                        {
                                            if (i_fileWatcherClass != null)
                                            {
                                                ConfigFileWatcher.StopWatching(i_fileWatcherClass);
                                                i_fileWatcherClass = null;
                                            }


                                            //
                                            // (1) Beim RenderManager nach "Open" - also leerem Zustand - alle Rendering-Regeln löschen.
                                            //
                                            Clear();


                                            //
                                            // (2) Default-Einstellungen hochfahren.
                                            //     INFO: Ein herausgeworfenes Kernclement, das von einem anwendenden Programm
                                            //     oder dem RenderManager-Konfigurationsvorgang immer gesetzt werden können,
                                            //     ist der DefaultRenderer.
                                            //     Dazu gäbe es auch den DefaultFormatter
                                            //
                                            i_maxLevels                         = 10;
                                            i_nullReferenceMsgText              = "";
                                            i_cyclicReferenceMsgText            = "";
                                            i_outputLimitationMsgText           = "";
                                            i_currentRendererFactory            = i_defaultRendererFactory ;
                                            i_currentFormatterFactory           = i_defaultFormatterFactory;


                                            //
                                            // Standard-Regeln "import"ieren....
                                            //
                                            AddRenderer(typeof(string),             typeof(QuotingStringRenderer));
                                            AddRenderer(typeof(System.Enum),        typeof(EnumRenderer));
                                            AddRenderer(typeof(System.Array),       typeof(ArrayRenderer));
                                            AddRenderer(typeof(IEnumerable),        typeof(EnumerableRenderer));


                                            //
                                            // latebound Renderer-Regeln
                                            //

                                            AddRenderer(
                                                    typeof(System.Attribute),
                                                    new ReflectingRenderer.Factory(
                                                    ReflectingRenderer.AccessLevel.Public,
                                                    ReflectingRenderer.AccessLevel.Public,
                                                    false,
                                                    false,
                                                    typeof(System.Attribute),
                                                    ReflectingRenderer.RenderingTypeMode.FieldType));

                                            AddRenderer(
                                                    typeof(System.Collections.DictionaryEntry),
                                                    new ReflectingRenderer.Factory(
                                                    ReflectingRenderer.AccessLevel.None,
                                                    ReflectingRenderer.AccessLevel.Public,
                                                    false,
                                                    false,
                                                    false,
                                                    ReflectingRenderer.RenderingTypeMode.FieldType));
                                        }

                                        #endregion



                                        #region Konfigurations-Helfer

                                        /// <summary>
                                        /// Liest die RenderManager-Konfigurationsdaten aus einem "Fileinfo" ein.
                                        ///
                                        /// Achtung: In "reconfigured" muß der aktuelle Zustand gelöscht werden, damit daraus eine Liste
                                        /// aus einem einzigen Guß wird. Unter Umständen - sind dort merkwürdige Effekte zu erwarten.
                                        /// </summary>
                                        private void ConfigureInternal(FileInfo fileinfo, bool watch)
                                        {
                                            try
                                            {
                                                if (File.Exists(fileinfo.FullName))
                                                {
                                                    FileStream fileStream = fileinfo.Open(FileMode.Open, FileAccess.Read, FileShare.Read);

                                                    try
                                                    {
                                                        ConfigureInternal(fileStream);
                                                    }
                                                    finally
                                                    {
                                                        fileStream.Close();
                                                    }
                                                }
                                            }
                                            catch(Exception objException)
                                            {
                                                i_logger.Warn("RenderManager::Configure(FileInfo) - Exception while reading external configuration:" + fileinfo.FullName, objException);
                                            }


                                            if (watch)
                                            {
                                                try
                                                {
                                                    i_fileWatcherClass = ConfigFileWatcher.Watch(this, fileinfo);
                                                }
                                                catch(Exception objException)
                                                {
                                                    i_logger.Warn("RenderManager::Configure(FileInfo) - Exception while configuring FileWatcher:" + fileinfo.FullName, objException);
                                                }
                                            }
                                        }



                                        /// <summary>
                                        /// Liest die RenderManager-Konfigurationsdaten aus einem Stream ein.
                                        ///
                                        /// Achtung: In "reconfigured" muß der aktuelle Zustand gelöscht werden, damit daraus eine Liste
                                        /// aus einem einzigen Guß wird. Unter Umständen - sind dort merkwürdige Effekte zu erwarten.
                                        /// </summary>
                                        private void ConfigureInternal(Stream inputStream)
                                        {
                                            try
                                            {
                                                XmlDocument documentRoot = new XmlDocument();
                                                documentRoot.XmlResolver = null;
                                                documentRoot.Load(inputStream);

                                                ConfigureInternal((XmlElement) documentRoot.SelectSingleNode(@"DRAVOLIO.XTrace.RenderManager.RenderManagerSetup"));
                                            }
                                            catch(Exception objException)
                                            {
                                                i_logger.Warn("RenderManager::Configure(Stream) - Exception while reading external configuration:", objException);
                                            }
                                        }



                                        /// <summary>
                                        /// Liest die RenderManager-Konfigurationsdaten aus einem XmlElement ein.
                                        ///
                                        /// Achtung: In "reconfigured" muß der aktuelle Zustand gelöscht werden, damit daraus eine Liste
                                        /// aus einem einzigen Guß wird. Unter Umständen - sind dort merkwürdige Effekte zu erwarten.
                                        /// </summary>
                                        private void ConfigureInternal(XmlElement setup)
                                        {
                                            try
                                            {
                                                reconfigureInternal(setup);
                                            }
                                            catch(Exception objException)
                                            {
                                                i_logger.Warn("RenderManager::Configure(XmlElement) - Exception while reading external configuration:", objException);
                                            }
                                        }



                                        /// <summary>
                                        /// Liest die RenderManager-Konfigurationsdaten aus einem XmlElement ein.
                                        ///
                                        /// Achtung: In "reconfigured" muß der aktuelle Zustand gelöscht werden, damit daraus eine Liste
                                        /// aus einem einzigen Guß wird. Unter Umständen - sind dort merkwürdige Effekte zu erwarten.
                                        /// </summary>
                                        private void reconfigureInternal(XmlElement setup)
                                        {
                                            if (setup != null)
                                            {
                                                XmlNode node = null;


                                                //
                                                // MaxLevels
                                                //
                                                node = setup.SelectSingleNode(@"MaxLevels");


                                                if (node != null)
                                                {
                                                    try
                                                    {
                                                        i_maxLevels = int.Parse(node.InnerText);
                                                    }
                                                    catch(FormatException )
                                                    {
                                                        // ignore
                                                    }
                                                }


                                                //
                                                // NullReferenceMsgText
                                                //
                                                node = setup.SelectSingleNode(@"NullReferenceMsgText");

                                                if (node != null)
                                                {
                                                    i_nullReferenceMsgText = node.InnerText;
                                                }


                                                //
                                                // CyclicReferenceMsgText
                                                //
                                                node = setup.SelectSingleNode(@"CyclicReferenceMsgText");

                                                if (node != null)
                                                {
                                                    CyclicReferenceMsgText = node.InnerText;
                                                }


                                                //
                                                // OutputLimitationMsgText
                                                //
                                                node = setup.SelectSingleNode(@"OutputLimitationMsgText");

                                                if (node != null)
                                                {
                                                    OutputLimitationMsgText = node.InnerText;
                                                }


                                                //
                                                // DefaultFormatter:
                                                //
                                                node = setup.SelectSingleNode(@"DefaultFormatter");

                                                if (node != null)
                                                {
                                                    string defaultFormatterTypeName = extractString(node, @"type");
                                                    IFormatterFactory formatterFactory  = instantiateFormatter(defaultFormatterTypeName, node);

                                                    if (formatterFactory != null)
                                                    {
                                                        i_currentFormatterFactory = formatterFactory;
                                                    }
                                                }


                                                //
                                                // DefaultRenderer
                                                //
                                                node = setup.SelectSingleNode(@"DefaultRenderer");

                                                if (node != null)
                                                {
                                                    string defaultRendererTypeName  = extractString(node, @"type");
                                                    IRendererFactory rendererFactory        = instantiateRenderer(defaultRendererTypeName, node);

                                                    if (rendererFactory != null)
                                                    {
                                                        i_currentRendererFactory = rendererFactory;
                                                    }
                                                }


                                                //
                                                // Rendering-Regeln
                                                //
                                                XmlNodeList xmlNodeList = setup.SelectNodes(@"RendererMapping");

                                                foreach(XmlNode xmlNode in xmlNodeList)
                                                {
                                                    string renderedTypeName     = extractString(xmlNode, @"renderedType");
                                                    string rendererTypeName     = extractString(xmlNode, @"rendererType");
                                                    IRendererFactory rendererFactory    = instantiateRenderer(rendererTypeName, xmlNode);

                                                    if (rendererFactory != null)
                                                    {
                                                        AddRenderer(renderedTypeName, rendererFactory);
                                                    }
                                                }
                                            }
                                        }



                                        private string extractString(XmlNode node, string attribName)
                                        {
                                                                                    if (node != null)
                                                                                    {
                                                                                        XmlNode attribNode = node.Attributes[attribName];

                                                                                        if (attribNode != null)
                                                                                        {
                                                                                            return attribNode.Value;
                                                                                        }
                                                                                    }

                                                                                    return String.Empty;
                                        }



                                        private System.Collections.Hashtable extractProperties(XmlNode node)
                                        {
                                            System.Collections.Hashtable properties = new System.Collections.Hashtable();

                                            if (node != null)
                                            {
                                                XmlNodeList propertyNodes = node.SelectNodes(@"Property");


                                                foreach(XmlNode propertyNode in propertyNodes)
                                                {
                                                    string propertyName  = extractString(propertyNode, "name");
                                                    string propertyValue = extractString(propertyNode, "value");
                                                    
                                                    properties.Add(propertyName, propertyValue);
                                                }
                                            }

                                            return properties;
                                        }



                                        private IFormatterFactory instantiateFormatter(string factoryOrFormatterName, XmlNode node)
                                        {
                                            IFormatterFactory factory = null;

                                            if (factoryOrFormatterName != String.Empty)
                                            {
                                                System.Collections.Hashtable properties  = extractProperties(node);
                                                System.Type factoryOrFormatterType = System.Type.GetType(factoryOrFormatterName);


                                                if (typeof(IFormatterFactory).IsAssignableFrom(factoryOrFormatterType))
                                                {
                                                    factory = TypeActivator.CreateInstance(factoryOrFormatterType) as IFormatterFactory;
                                                    setupFormatterOrFactory(factory, properties);
                                                }
                                                else if (typeof(IFormatter).IsAssignableFrom(factoryOrFormatterType))
                                                {
                                                    if (typeof(ISetup).IsAssignableFrom(factoryOrFormatterType))
                                                    {
                                                        factory = new FormatterFactory(factoryOrFormatterType, properties);
                                                    }
                                                    else
                                                    {
                                                        factory = new FormatterFactory(factoryOrFormatterType);
                                                    }
                                                }
                                            }


                                            return factory;
                                        }



                                        private IRendererFactory instantiateRenderer(string factoryOrRendererName, XmlNode node)
                                        {
                                            IRendererFactory factory = null;

                                            if (factoryOrRendererName != String.Empty)
                                            {
                                                System.Collections.Hashtable properties    = extractProperties(node);
                                                System.Type factoryOrRendererType   = System.Type.GetType(factoryOrRendererName);


                                                if (typeof(IRendererFactory).IsAssignableFrom(factoryOrRendererType))
                                                {
                                                    factory = TypeActivator.CreateInstance(factoryOrRendererType) as IRendererFactory;
                                                    setupFormatterOrFactory(factory, properties);
                                                }
                                                else if (   typeof(IValueRenderer).IsAssignableFrom(factoryOrRendererType)
                                                        ||  typeof(IStructRenderer).IsAssignableFrom(factoryOrRendererType))
                                                {
                                                    GenericTypeDescriptor gtd = new GenericTypeDescriptor(factoryOrRendererName);

                                                    if (gtd.IsGeneric && gtd.IsOpen)
                                                    {
                                                        factory = new GenericRendererFactory(gtd, properties);
                                                    }
                                                    else if (typeof(ISetup).IsAssignableFrom(factoryOrRendererType))
                                                    {
                                                        factory = new RendererFactory(factoryOrRendererType, properties);
                                                    }
                                                    else
                                                    {
                                                        factory = new RendererFactory(factoryOrRendererType);
                                                    }
                                                }
                                            }


                                            return factory;
                                        }



                                        private void setupFormatterOrFactory(object factoryOrRenderInstance, System.Collections.Hashtable properties)
                                        {
                                            if ((factoryOrRenderInstance is ISetup) && (properties != null))
                                            {
                                                try
                                                {
                                                    ((ISetup) factoryOrRenderInstance).Setup(properties);
                                                }
                                                catch(Exception objException)
                                                {
                                                    i_logger.Warn("RenderManager::setupFormatterOrFactory() - Exception while calling Setup(Properties) method:'" + factoryOrRenderInstance.GetType().Name + "':", objException);
                                                }
                                            }
                                        }
                                        #endregion
}
}
