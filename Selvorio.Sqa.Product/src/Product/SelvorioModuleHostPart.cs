using System.Linq;
using System.Reflection;

using Selvorio.Comm.Module;
using Selvorio.Host.Messages.ACM;
using Utilities;

namespace Selvorio.Sqa.Product
{
    /// <summary>
    /// Common code of the host's areas (system, Wi-Fi, network, BT, BLE): send one request and
    /// take the leaf out of its response.
    /// </summary>
    public abstract class SelvorioModuleHostPart
    {
        protected SelvorioModuleHostComm Comm { get; private set; }

        protected AcmBuilder Builder { get { return AcmBuilder.Instance; } }

        protected bool NeedConfirmation { get { return Comm.Sender.NeedConfirmation; } }

        protected SelvorioModuleHostPart(SelvorioModuleHostComm comm)
        {
            Comm = comm;
            comm.Sender.IndicationReceived += OnIndication;
        }

        /// <summary>
        /// Sends the request and returns the response leaf, or null when the module refused the
        /// request in its confirmation or answered with another leaf. Throws
        /// AcmMessageNoResponseException on a timeout.
        /// </summary>
        protected T Send<T>(SelvorioControllerMessageRequest request, uint timeout) where T : class
        {
            AcmResponsePack pack = Comm.Sender.SendMessage(request, timeout);
            if (pack.Response == null)
            {
                return null;
            }
            // Each branch class declares its own Leaf property, so it is read by name.
            PropertyInfo lp = pack.Response.Value.GetType().GetProperties().FirstOrDefault(r => r.Name == "Leaf");
            return lp == null ? null : lp.GetValue(pack.Response.Value, null) as T;
        }

        protected T Send<T>(SelvorioControllerMessageRequest request) where T : class
        {
            return Send<T>(request, Comm.Timeout);
        }

        /// <summary>
        /// For calls that must return a value: a refused request is an error.
        /// </summary>
        protected T SendForValue<T>(SelvorioControllerMessageRequest request) where T : class
        {
            T leaf = Send<T>(request);
            if (leaf == null)
            {
                throw new SelvorioException("The module did not accept the request " + typeof(T).Name);
            }
            return leaf;
        }

        /// <summary>
        /// Called for every indication the module sends; the areas pick theirs out.
        /// </summary>
        protected virtual void OnIndication(SelvorioControllerMessageIndication indication)
        {
        }

        internal virtual void Clean()
        {
            Comm.Sender.IndicationReceived -= OnIndication;
        }
    }
}
