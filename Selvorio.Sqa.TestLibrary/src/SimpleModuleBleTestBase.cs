/*
 * Narrows the module search to BLE-capable modules and requires at least two of them.
 * SimpleModuleTestBase.Setup calls GetConstraint virtually, so the BLE constraint added here is
 * already applied during base.Setup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Selvorio.Sqa.TestEngine.TestResourceCollector;
using Selvorio.Sqa.Product.Contraint;

namespace Selvorio.Sqa.TestLibrary
{
    public abstract class SimpleModuleBleTestBase : SimpleModuleTestBase
    {
        public override void Setup()
        {
            base.Setup();

            // base.Setup has already thrown on zero modules. One module is still too few for a
            // peer test, so the test is logged Inconclusive with the constraint list and stopped.
            if (TestModules.Count < 2)
            {
                ResultsReporter.Add(TestingInterfaces.TestOutcome.Inconclusive, "INFO: No module meet the requirements", String.Join(Environment.NewLine, GetConstraint().Select(r => r.Description)));
                throw new ResourceNotFilledException("For BLE test we need at least 2 modules");
            }
        }

        protected override IConstraint[] GetConstraint()
        {
            List<IConstraint> constraints = new List<IConstraint>();
            constraints.AddRange(base.GetConstraint());
            constraints.Add(new SelvorioModuleBtBleConstraint(Utilities.BlueToothType.BLE));
            return constraints.ToArray();
        }
    }
}
