/*
 * Base for dashboard gadgets: a subclass supplies identity, type and the control it builds, while
 * this class parses XML settings, gets a facade from the shared session by gadget type, and loads
 * data on a background worker. CreateGadget is the entry point: it fills Settings from the XML
 * string, adds an error text block to the container grid, asks the subclass for its control,
 * applies settings, then starts the first refresh. Each refresh runs RefreshData in DoWork and
 * hands its result to RefreshUI on completion, with a loading animation over the grid meanwhile.
 * Settings round-trip as one root element whose children are the keys, which SaveGadgetSettings
 * sends through the facade.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using MileLio.Commons.Interfaces;
using System.Collections;
using MileLio.Server.BL;
using MileLio.Common.BL;
using System.Drawing;
using System.Windows.Media;
using System.ComponentModel;
using MileLio.Commons.Utils;
using MileLio.Branch.BL;

using System.Xml;
using MileLio.Entities;

namespace MileLio.Gadgets
{
    public abstract class GadgetBase : IGadget
    {
        #region Abstract Attributes
        public abstract long GadgetID { get; }
        public abstract string GadgetName { get; }
        public abstract bool HasGadgetSettings { get; }
        public abstract bool ShowGadgetTitle { get; }
        public abstract bool CanResize { get; }
        public abstract bool AllowRefresh { get; }
        public abstract GadgetType GadgetType { get; }
        public abstract Bitmap PreviewImage { get; }
        public abstract System.Windows.Style GadgetTitleStyle { get; }
        public abstract Hashtable DefaultSettings { get; }
        public abstract System.Collections.Generic.List<String> RequiredPermissions { get; }
        #endregion

        #region Implemented Attributes
        /// <summary>
        /// Session values passed to the constructor; CreateFacade forwards them to the session
        /// manager.
        /// </summary>
        protected Empresa Empresa { get; private set; }
        protected Sucursal Sucursal { get; private set; }
        protected POS Pos { get; private set; }
        protected Usuario Usuario { get; private set; }
        /// <summary>
        /// Created empty in the constructor, so it is never null; filled by CreateGadget and
        /// SetSetting, serialized by GetSettingsAsString.
        /// </summary>
        protected Hashtable Settings { get; private set; }
        public System.Windows.UIElement Container { get; set; }
        /// <summary>
        /// Stays null when the constructor gets createFacade false and CreateFacade is not called
        /// later, or when GadgetType matches none of its three cases; SaveGadgetSettings then does
        /// nothing.
        /// </summary>
        public GadgetCommonFacade GadgetFacade { get; private set; }
        /// <summary>
        /// Use this Facade only if GadgetType is GadgetType.SERVER
        /// </summary>
        public GadgetServerFacade GadgetServerFacade
        {
            get
            {
                // The as cast yields null rather than throwing when the facade is missing or of
                // another type.
                if (GadgetType == GadgetType.SERVER)
                    return (GadgetFacade as GadgetServerFacade);
                else
                    throw new ArgumentException("El gadget es debe ser tipo SERVER para usar el GadgetServerFacade");
            }
        }
        /// <summary>
        /// Use this Facade only if GadgetType is GadgetType.BRANCH
        /// </summary>
        public GadgetBranchFacade GadgetBranchFacade
        {
            get 
            {
                if (GadgetType == GadgetType.BRANCH)
                    return (GadgetFacade as GadgetBranchFacade);
                else
                    throw new ArgumentException("El gadget es debe ser tipo BRANCH para usar el GadgetBranchFacade");
            }
        }
        #endregion       
        
        #region Constructores
        public GadgetBase(Empresa empresa, Sucursal sucursal, POS pos, Usuario usuario, bool createFacade)
        {
            Empresa = empresa;
            Sucursal = sucursal;
            Pos = pos;

            Usuario = usuario;
            Settings = new Hashtable();
            // GadgetType is abstract and read here during base construction, so a subclass
            // override that reads its own constructor-set fields would see them unset.
            if(createFacade)
                CreateFacade();

            // The one worker is reused for every refresh, which is why RefreshGadget drops a
            // refresh while it is busy.
            BGWorker = new BackgroundWorker();
            BGWorker.DoWork += BGWorker_DoWork;
            BGWorker.RunWorkerCompleted += BGWorker_RunWorkerCompleted;
        }
        #endregion

        #region Abstract Methods
        /// <summary>
        /// Runs on the worker's thread-pool thread; its return value reaches RefreshUI unchanged,
        /// and this default passes null.
        /// </summary>
        virtual public object RefreshData(bool isRefreshFromConstructor = false)
        {
            return null;
        }
        
        /// <summary>
        /// Called from the completion handler; an exception thrown here goes to ExceptionHandler
        /// instead of the error text block.
        /// </summary>
        public virtual void RefreshUI(object data, bool isRefreshFromConstructor = false)
        {}

        #region Background Worker
        private BackgroundWorker BGWorker;

        /// <summary>
        /// GetInstance only stores the passed values when no instance exists yet, so later gadgets
        /// share the first session's values; each Create call also overwrites the manager's
        /// Usuario, Empresa and Sucursal with the facade's.
        /// </summary>
        public void CreateFacade()
        {
            if (GadgetType == GadgetType.SERVER)
                GadgetFacade = GadgetSessionManager.GetInstance(Usuario, Empresa, Sucursal, Pos).CreateServerFacade();
            else if (GadgetType == GadgetType.BRANCH)
                GadgetFacade = GadgetSessionManager.GetInstance(Usuario, Empresa, Sucursal, Pos).CreateBranchFacade();
            else if (GadgetType == GadgetType.COMMON)
                GadgetFacade = GadgetSessionManager.GetInstance(Usuario, Empresa, Sucursal, Pos).CreateCommonFacade();
        }
        
        /// <summary>
        /// Until this runs, ContainerGrid is null, so RefreshGadget returns early unless flagged as
        /// coming from the constructor.
        /// </summary>
        public UserControl CreateGadget(string settings, System.Windows.Controls.Grid containerGrid, object gadgetUsuario = null)
        {
            GadgetUsuario = gadgetUsuario;

            #region Seteando las setttings
            // A null string keeps the table as is. Example:
            // "<Settings><Interval>60</Interval></Settings>" adds key Interval with value "60";
            // only direct children of the first node are read, and Add throws on a repeated
            // element name or a key already present.
            if (settings != null)
            {
                System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                doc.LoadXml(settings);
                System.Xml.XmlNode node = doc.FirstChild;
                foreach (System.Xml.XmlNode child in node.ChildNodes)
                {
                    Settings.Add(child.Name, child.InnerText);
                }
            }
            #endregion

            // Seteando el "ContainerGrid"
            this.ContainerGrid = containerGrid;
            // Without a grid no error block or loading animation exists, so errors from
            // RefreshData are then not shown.
            if (this.ContainerGrid != null)
            {
                // Creando el control de Error
                this.ErrorContent = new TextBlock()
                {
                    Foreground = System.Windows.Media.Brushes.Red,                    
                    FontSize = 14,
                    TextWrapping = System.Windows.TextWrapping.WrapWithOverflow,
                    TextAlignment = System.Windows.TextAlignment.Center,
                    Background = System.Windows.Media.Brushes.White,
                    VerticalAlignment = System.Windows.VerticalAlignment.Center,
                    HorizontalAlignment = System.Windows.HorizontalAlignment.Center
                };

                this.ContainerGrid.Children.Add(this.ErrorContent);
            }

            // The control is built before SetControlSettings so settings have something to apply
            // to; the first refresh passes true so it runs even though the grid is not yet
            // visible.
            UserControl result = CreateGadget(gadgetUsuario);
            SetControlSettings();

            RefreshGadget(true);

            return result;
        }

        /// <summary>
        /// SaveGadgetSettings reads this object's ID through ISTEntity, sending -1 when it is null.
        /// </summary>
        private object GadgetUsuario;

        private Grid ContainerGrid;

        private TextBlock ErrorContent;
        #endregion
        #endregion

        #region Creation Implementation
        protected abstract UserControl CreateGadget(object gadgetUsuario);
        public abstract bool EditGadgetSettings(WaitCursorHelper wait);
        public abstract void SetControlSettings();
        #endregion

        #region Methods Implementation

        public String GetSettingsAsString()
        {
            return GetHashtableAsString(Settings);
        }
        
        /// <summary>
        /// Devuelve el HashTable en formato "xml".
        /// </summary>
        /// <param name="table"></param>
        /// <returns></returns>
        public static String GetHashtableAsString(System.Collections.Hashtable table)
        {
            if (table == null)
                return null;

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            System.Xml.XmlNode node = doc.CreateElement("Settings");
            doc.AppendChild(node);
            foreach (string key in table.Keys)
            {
                System.Xml.XmlNode childSetting = doc.CreateElement(key);
                childSetting.InnerText = table[key].ToString();
                node.AppendChild(childSetting);
            }

            return doc.InnerXml;
        }
        /// <summary>
        /// Returns null for a missing key as well as a null value; other values come back through
        /// ToString.
        /// </summary>
        public String GetSetting(String name)
        {
            object setting = this.Settings[name];
            if (setting != null)
                return setting.ToString();
            else
                return null;
        }

        /// <summary>
        /// Adds or overwrites, so unlike the parse in CreateGadget a repeated name does not throw.
        /// </summary>
        public void SetSetting(String name, String value)
        {
            if (!this.Settings.ContainsKey(name))
                this.Settings.Add(name, value);
            else
                this.Settings[name] = value;
        }

        /// <summary>
        /// Salva la informacion del Gadget en la Base de Datos 
        /// </summary>
        public void SaveGadgetSettings()
        {  
            long gadgetusuarioID = GadgetUsuario != null ? (GadgetUsuario as ISTEntity).ID : -1;
            if (GadgetFacade != null)
                GadgetFacade.SaveGadgetSettings(Empresa, Usuario, GadgetID, gadgetusuarioID, this.GetSettingsAsString());
        }

        /// <summary>
        /// Refresca los datos del gadget.
        /// </summary>        
        public void RefreshGadget(bool isRefreshFromConstructor = false)
        {
            // A refresh while the worker is busy is dropped, not queued; timer refreshes are also
            // skipped when there is no grid or it is hidden.
            if (this.BGWorker.IsBusy || ((this.ContainerGrid == null || !this.ContainerGrid.IsVisible) && !isRefreshFromConstructor))
                return;

            // One animation is added per started refresh; the completion handler removes every one
            // found in the grid.
            if (this.ContainerGrid != null)
                this.ContainerGrid.Children.Add(new GadgetLoadingAnimation());

            // The flag travels as the worker argument and comes back inside the result tuple.
            this.BGWorker.RunWorkerAsync(isRefreshFromConstructor);
        }

        #region Background Worker Implementation
        protected void BGWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            bool isRefreshFromConstructor = (bool)e.Argument;
            // An exception from RefreshData arrives in the completion handler as e.Error.
            e.Result = new Tuple<object, bool>(this.RefreshData(isRefreshFromConstructor), isRefreshFromConstructor);
        }

        protected void BGWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cleared before each result so an earlier failure does not stay visible after a
                // successful refresh.
                if (this.ErrorContent != null)
                {
                    this.ErrorContent.Text = "";
                    this.ErrorContent.Visibility = System.Windows.Visibility.Collapsed;
                }

                if (e.Error != null)
                {
                    if (this.ErrorContent != null)
                    {
                        this.ErrorContent.Visibility = System.Windows.Visibility.Visible;
                        this.ErrorContent.Text = e.Error.Message; 
                    }
                }
                else
                {
                    // Item1 is RefreshData's result and Item2 the constructor flag set in DoWork.
                    var tuple = e.Result as Tuple<object, bool>;
                    this.RefreshUI(tuple.Item1, tuple.Item2);
                }
            }
            catch (Exception ex)
            {
                ExceptionHandler.HandleException(ex, null);
            }
            finally
            {
                // Runs even when RefreshUI throws; ToList copies the matches first so Children is
                // not changed while it is enumerated.
                if (this.ContainerGrid != null)
                {
                    var AnimationControls = this.ContainerGrid.Children.OfType<GadgetLoadingAnimation>().ToList();
                    AnimationControls.ForEach(x => this.ContainerGrid.Children.Remove(x));
                }
            }
        }

        #endregion

        #endregion
    }
}
