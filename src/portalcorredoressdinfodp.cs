/*
 * Supplies the fixed header data for a menu: a name, a mail-style secondary line, an image URL,
 * two text fields and one number. execute and executeUdp create a fresh SdtSDPMenuInfo, reset the
 * error code, fill the object in executePrivate and hand it back. executeSubmit instead queues a
 * separate instance on the thread pool.
 */
using System;
using GeneXus.Application;
using GeneXus.Utils;
using GeneXus.Data;
using GeneXus.Procedure;
using GeneXus.Metadata;
using GeneXus.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.ServiceModel.Activation;
using System.Xml.Serialization;
using GeneXus.XML;
using GeneXus.Search;
using System.Threading;
using GeneXus.Programs.sdplusbaseobjects;

namespace GeneXus.Programs
{
    public class portalcorredoressdinfodp : GXProcedure
    {
        /// <summary>
        /// Used when the procedure runs on its own: it builds its own context, loads the data
        /// stores and marks itself main, so cleanup closes the connections it opened.
        /// </summary>
        public portalcorredoressdinfodp()
        {
            context = new GxContext();
            DataStoreUtil.LoadDataStores(context);
            IsMain = true;
            context.SetDefaultTheme("WorkWithPlusTheme");
        }

        /// <summary>
        /// Used when another program calls in. Sharing the caller's context with IsMain false keeps
        /// cleanup from closing the caller's connections.
        /// </summary>
        public portalcorredoressdinfodp(IGxContext context)
        {
            this.context = context;
            IsMain = false;
        }

        public void release()
        {
        }

        public void execute(out SdtSDPMenuInfo aP0_Gxm1sdpmenuinfo)
        {
            this.Gxm1sdpmenuinfo = new SdtSDPMenuInfo(context);
            initialize();
            executePrivate();
            aP0_Gxm1sdpmenuinfo = this.Gxm1sdpmenuinfo;
        }

        /// <summary>
        /// Wraps execute for callers that want a return value. The out argument is stored in a
        /// private field, and the same object held in Gxm1sdpmenuinfo is returned.
        /// </summary>
        public SdtSDPMenuInfo executeUdp()
        {
            execute(out aP0_Gxm1sdpmenuinfo);
            return Gxm1sdpmenuinfo;
        }

        /// <summary>
        /// The new instance gets its own context seeded from this one and runs on a pool thread.
        /// The out value is this instance's field as it stands when the call returns, not the
        /// object the queued instance fills.
        /// </summary>
        public void executeSubmit(out SdtSDPMenuInfo aP0_Gxm1sdpmenuinfo)
        {
            portalcorredoressdinfodp objportalcorredoressdinfodp;
            objportalcorredoressdinfodp = new portalcorredoressdinfodp();
            objportalcorredoressdinfodp.Gxm1sdpmenuinfo = new SdtSDPMenuInfo(context);
            objportalcorredoressdinfodp.context.SetSubmitInitialConfig(context);
            objportalcorredoressdinfodp.initialize();
            ThreadPool.QueueUserWorkItem(GXProcedure.PropagateCulture(new WaitCallback(executePrivateCatch)), objportalcorredoressdinfodp);
            aP0_Gxm1sdpmenuinfo = this.Gxm1sdpmenuinfo;
        }

        private void executePrivateCatch(object stateInfo)
        {
            try
            {
                ((portalcorredoressdinfodp)stateInfo).executePrivate();
            }
            catch (Exception e)
            {
                GXUtil.SaveToEventLog("Upgrades for Test", e);
                throw e;
            }
        }

        void executePrivate()
        {
            Gxm1sdpmenuinfo.gxTpr_Titleinfo = "Sample User";
            Gxm1sdpmenuinfo.gxTpr_Secondaryinfo = "user@somemail.example";
            // The image is looked up by its identifier under the current theme, then turned into a
            // URL the client can load.
            Gxm1sdpmenuinfo.gxTpr_Image = context.convertURL(context.GetImagePath("6076c24a-44e9-4be7-a2c2-a0a13254238d", "", context.GetTheme()));
            Gxm1sdpmenuinfo.gxTpr_Infofield1 = "Platinum";
            Gxm1sdpmenuinfo.gxTpr_Infofield2 = "2000";
            Gxm1sdpmenuinfo.gxTpr_Infofieldnumeric1 = 60;
            cleanup();
        }

        /// <summary>
        /// Runs at the end of executePrivate, so every execute path closes cursors, and closes
        /// connections only for a main instance.
        /// </summary>
        public override void cleanup()
        {
            CloseOpenCursors();
            if (IsMain)
            {
                context.CloseConnections();
            }
            exitApplication();
        }

        protected void CloseOpenCursors()
        {
        }

        public override void initialize()
        {
            context.Gx_err = 0;
        }

        private SdtSDPMenuInfo aP0_Gxm1sdpmenuinfo;
        private SdtSDPMenuInfo Gxm1sdpmenuinfo;
    }
}
