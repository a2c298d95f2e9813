/* Stand-in for the GeneXus .NET runtime: the base of procedures, the data store loader and the namespaces the programs import. */
using System.Globalization;
using System.Threading;
using GeneXus.Application;

namespace GeneXus.Procedure
{
	public abstract class GXProcedure
	{
		protected IGxContext context;
		public bool IsMain;

		public virtual void initialize()
		{
		}

		public virtual void cleanup()
		{
		}

		// Nothing is left to release when a procedure ends: the program declares no data store.
		protected void exitApplication()
		{
		}

		public static WaitCallback PropagateCulture(WaitCallback callback)
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			CultureInfo uiCulture = Thread.CurrentThread.CurrentUICulture;
			return state =>
			{
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = uiCulture;
				callback(state);
			};
		}
	}
}

namespace GeneXus.Data
{
	public static class DataStoreUtil
	{
		// The program declares no data store, so there is none to load.
		public static void LoadDataStores(IGxContext context)
		{
		}
	}
}

namespace GeneXus.Cache { }
namespace GeneXus.Data.NTier { }
namespace GeneXus.Data.NTier.ADO { }
namespace GeneXus.Http { }
namespace GeneXus.Http.Client { }
namespace GeneXus.Http.Server { }
namespace GeneXus.Printer { }
namespace GeneXus.Search { }
namespace GeneXus.Storage { }
namespace GeneXus.Metadata { }
namespace GeneXus.Cryptography { }
namespace GeneXus.XML { }
namespace GeneXusXEncryption { }
