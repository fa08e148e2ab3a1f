/*
 * Subscribes two DeleteScheduleCompleted handlers and removes the first one. It then reads the
 * event's private delegate field through reflection to show that only the second handler is still
 * stored and runs.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using GalvaDor.ReportGenerator.ReportService2010;
using Xunit;

namespace GalvaDor.Tests
{
    public class ReportingService2010Tests
    {
        [Fact]
        public void RemovingOneCompletionHandlerKeepsTheOther()
        {
            var service = new ReportingService2010();
            var calls = "";
            DeleteScheduleCompletedEventHandler first = (sender, e) => calls += "first;";
            DeleteScheduleCompletedEventHandler second = (sender, e) => calls += "second;";

            service.DeleteScheduleCompleted += first;
            service.DeleteScheduleCompleted += second;
            service.DeleteScheduleCompleted -= first;

            // The only private field of the handler type holds the event's subscribers.
            var field = typeof(ReportingService2010)
                .GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
                .Single(f => f.FieldType == typeof(DeleteScheduleCompletedEventHandler));
            var stored = (DeleteScheduleCompletedEventHandler)field.GetValue(service);

            Assert.Single(stored.GetInvocationList());
            // Invoking the stored delegate runs only the handler still attached.
            stored(service, new AsyncCompletedEventArgs(null, false, null));
            Assert.Equal("second;", calls);
        }
    }
}
