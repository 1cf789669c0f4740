/*
 * Base for Bluetooth traffic tests. It adds an AP connection constraint, picks one module at
 * random in Setup and records that module's baud rate. Finally is overridden with an empty body,
 * so the testSystem.CleanUp in SimpleModuleTestBase.Finally is not reached through this class.
 */
using System;
using Selvorio.Sqa.Product;
using Selvorio.Sqa.TestEngine.TestResourceCollector;
using Selvorio.Sqa.TestLibrary.TestSystem;
using Selvorio.Sqa.Product.Contraint;
using Selvorio.Sqa.TcpUdpTester;
using Utilities;
using System.Linq;
using Selvorio.Sqa.Product.Structure;

namespace Selvorio.Sqa.TestLibrary
{
    public abstract class SimpleModuleBtTrafficTestBase : SimpleModuleTestBase
    {
        protected SelvorioControllerModule module;

        protected IDataSender DataSender;

        protected AcmBuilder acmBuilder = AcmBuilder.Instance;
        /// <summary>
        /// Module baud rate read in Setup; it stays 0 until Setup runs.
        /// </summary>
        protected uint baudrate = 0;
        protected abstract void TcpClientConnected(object sender, SocketHostClientConnectedEventArgs e);


        public override void Setup()
        {
            base.Setup();

            // Any one of the test modules, drawn at random.
            module = TestModules[Random.Next(0, TestModules.Count)];

            baudrate = module.Host.SystemInformation.GetBaudRate();
        }

        protected override IConstraint[] GetConstraint()
        {
            // Keeps every base constraint and adds ApConnectedConstraint to them.
            return base.GetConstraint().Concat(
                new IConstraint[] {                   
                    new ApConnectedConstraint()
                   
                }).ToArray();
        }

        public override void Finally()
        {
        }

        private bool InitializeModule() {
            return false;
        }
    }
}
