/*
 * Common three-stage test base that finds test modules by constraint. CollectResources builds the
 * SelvorioTestSystem. Setup applies GetConstraint to it, initializes it and keeps the matching
 * modules, and Finally cleans it up. CollectResources has to run before Setup, since Setup uses
 * testSystem. Derived classes widen GetConstraint, and through virtual dispatch their constraints
 * are the ones Setup applies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using TestingInterfaces;
using Selvorio.Sqa.Product;
using Selvorio.Sqa.TestLibrary.TestSystem;
using Selvorio.Sqa.TestEngine.TestResourceCollector;
using Selvorio.Sqa.Product.Contraint;
using Selvorio.Sqa.TcpUdpTester;
using Utilities;
using Selvorio.Sqa.Product.Structure;

namespace Selvorio.Sqa.TestLibrary
{
    public abstract class SimpleModuleTestBase : ThreeStageTest
    {
        protected SelvorioTestSystem testSystem;
        protected List<SelvorioControllerModule> TestModules;

        public override void CollectResources(TestResourceCollector collector)
        {
            testSystem = new SelvorioTestSystem(collector.GetNetworkDump());
        }

        public override void Setup()
        {
            testSystem.SetModuleConstraints(GetConstraint());
            testSystem.Initialize();

            TestModules = testSystem.Modules;

            // With no matching module the test is logged Inconclusive, listing each constraint's
            // description, and then stopped with ResourceNotFilledException.
            if (!TestModules.Any())
            {
                ResultsReporter.Add(TestingInterfaces.TestOutcome.Inconclusive, "INFO: No module meet the requirements", String.Join(Environment.NewLine, GetConstraint().Select(r => r.Description)));
                throw new ResourceNotFilledException("No module meet requirements");
            }
        }

        public override void Finally()
        {
            testSystem.CleanUp();
        }

        protected virtual IConstraint[] GetConstraint()
        {
            return new IConstraint[] {
                new UartConnectedContraint(1),
             new TrOptionalConnectionConstraint (new PowerConnectedConstraint())
                };
        }

        /// <summary>
        /// Maps a device index to the module's position in TestModules; for example, deviceIndex
        /// values {1, 0} make GetModuleIndex(0) return 1. index must be below the module count or
        /// ResourceNotFilledException is thrown, and 0xFF is returned when no module carries that
        /// device index.
        /// </summary>
        public int GetModuleIndex(int index)
        {
            if (index >= TestModules.Count)
                throw new ResourceNotFilledException("Index is invalid");
            for (int i = 0; i < TestModules.Count; i++)
            {
                if (index == TestModules[i].deviceIndex)
                    return i;
            }
            return 0xFF;
        }
    }
}
