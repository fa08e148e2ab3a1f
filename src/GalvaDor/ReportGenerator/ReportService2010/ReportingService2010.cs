namespace GalvaDor.ReportGenerator.ReportService2010 {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(DataSourceDefinitionOrReference))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ExpirationDefinition))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(RecurrencePattern))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ScheduleDefinitionOrReference))]
    [System.Web.Services.WebServiceBindingAttribute(Name="ReportingService2010Soap", Namespace="http://schemas.microsoft.com/sqlserver/reporting/2010/03/01/ReportServer")]
    public partial class ReportingService2010 : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private static void CombineHandler<T>(ref T handlerField, T value) where T : class {
            T current = handlerField;
            T previous;
            do {
                previous = current;
                T combined = (T)(object)System.Delegate.Combine((System.Delegate)(object)previous, (System.Delegate)(object)value);
                current = System.Threading.Interlocked.CompareExchange<T>(ref handlerField, combined, previous);
            } while ((object)current != (object)previous);
        }
        
        private static void RemoveHandler<T>(ref T handlerField, T value) where T : class {
            T current = handlerField;
            T previous;
            do {
                previous = current;
                T remaining = (T)(object)System.Delegate.Remove((System.Delegate)(object)previous, (System.Delegate)(object)value);
                current = System.Threading.Interlocked.CompareExchange<T>(ref handlerField, remaining, previous);
            } while ((object)current != (object)previous);
        }

        /// <remarks/>
        public event RemoveAllModelItemPoliciesCompletedEventHandler RemoveAllModelItemPoliciesCompleted {
            add { CombineHandler(ref fg, value); }
            remove { RemoveHandler(ref fg, value); }
        }

        /// <remarks/>
        public event CreateScheduleCompletedEventHandler CreateScheduleCompleted {
            add { CombineHandler(ref fh, value); }
            remove { RemoveHandler(ref fh, value); }
        }
        
        /// <remarks/>
        public event DeleteScheduleCompletedEventHandler DeleteScheduleCompleted {
            add { CombineHandler(ref fi, value); }
            remove { RemoveHandler(ref fi, value); }
        }
        
        /// <remarks/>
        public event ListSchedulesCompletedEventHandler ListSchedulesCompleted {
            add { CombineHandler(ref fj, value); }
            remove { RemoveHandler(ref fj, value); }
        }
        
        /// <remarks/>
        public event GetSchedulePropertiesCompletedEventHandler GetSchedulePropertiesCompleted {
            add { CombineHandler(ref fk, value); }
            remove { RemoveHandler(ref fk, value); }
        }
        
        /// <remarks/>
        public event ListScheduleStatesCompletedEventHandler ListScheduleStatesCompleted {
            add { CombineHandler(ref fl, value); }
            remove { RemoveHandler(ref fl, value); }
        }
        
        /// <remarks/>
        public event PauseScheduleCompletedEventHandler PauseScheduleCompleted {
            add { CombineHandler(ref fm, value); }
            remove { RemoveHandler(ref fm, value); }
        }
        
        /// <remarks/>
        public event ResumeScheduleCompletedEventHandler ResumeScheduleCompleted {
            add { CombineHandler(ref fn, value); }
            remove { RemoveHandler(ref fn, value); }
        }
        
        /// <remarks/>
        public event SetSchedulePropertiesCompletedEventHandler SetSchedulePropertiesCompleted {
            add { CombineHandler(ref fo, value); }
            remove { RemoveHandler(ref fo, value); }
        }
        
        /// <remarks/>
        public event ListScheduledItemsCompletedEventHandler ListScheduledItemsCompleted {
            add { CombineHandler(ref fp, value); }
            remove { RemoveHandler(ref fp, value); }
        }
        
        /// <remarks/>
        public event SetItemParametersCompletedEventHandler SetItemParametersCompleted {
            add { CombineHandler(ref fq, value); }
            remove { RemoveHandler(ref fq, value); }
        }
        
        /// <remarks/>
        public event GetItemParametersCompletedEventHandler GetItemParametersCompleted {
            add { CombineHandler(ref fr, value); }
            remove { RemoveHandler(ref fr, value); }
        }
        
        /// <remarks/>
        public event ListParameterTypesCompletedEventHandler ListParameterTypesCompleted {
            add { CombineHandler(ref fs, value); }
            remove { RemoveHandler(ref fs, value); }
        }
        
        /// <remarks/>
        public event ListParameterStatesCompletedEventHandler ListParameterStatesCompleted {
            add { CombineHandler(ref ft, value); }
            remove { RemoveHandler(ref ft, value); }
        }
        
        /// <remarks/>
        public event CreateReportEditSessionCompletedEventHandler CreateReportEditSessionCompleted {
            add { CombineHandler(ref fu, value); }
            remove { RemoveHandler(ref fu, value); }
        }
        
        /// <remarks/>
        public event CreateLinkedItemCompletedEventHandler CreateLinkedItemCompleted {
            add { CombineHandler(ref fv, value); }
            remove { RemoveHandler(ref fv, value); }
        }
        
        /// <remarks/>
        public event SetItemLinkCompletedEventHandler SetItemLinkCompleted {
            add { CombineHandler(ref fw, value); }
            remove { RemoveHandler(ref fw, value); }
        }
        
        /// <remarks/>
        public event GetItemLinkCompletedEventHandler GetItemLinkCompleted {
            add { CombineHandler(ref fx, value); }
            remove { RemoveHandler(ref fx, value); }
        }
        
        /// <remarks/>
        public event ListExecutionSettingsCompletedEventHandler ListExecutionSettingsCompleted {
            add { CombineHandler(ref fy, value); }
            remove { RemoveHandler(ref fy, value); }
        }
        
        /// <remarks/>
        public event SetExecutionOptionsCompletedEventHandler SetExecutionOptionsCompleted {
            add { CombineHandler(ref fz, value); }
            remove { RemoveHandler(ref fz, value); }
        }
        
        /// <remarks/>
        public event GetExecutionOptionsCompletedEventHandler GetExecutionOptionsCompleted {
            add { CombineHandler(ref ga, value); }
            remove { RemoveHandler(ref ga, value); }
        }
        
        /// <remarks/>
        public event UpdateItemExecutionSnapshotCompletedEventHandler UpdateItemExecutionSnapshotCompleted {
            add { CombineHandler(ref gb, value); }
            remove { RemoveHandler(ref gb, value); }
        }
        
        /// <remarks/>
        public event SetCacheOptionsCompletedEventHandler SetCacheOptionsCompleted {
            add { CombineHandler(ref gc, value); }
            remove { RemoveHandler(ref gc, value); }
        }

        /// <remarks/>
        public event GetCacheOptionsCompletedEventHandler GetCacheOptionsCompleted {
            add { CombineHandler(ref gd, value); }
            remove { RemoveHandler(ref gd, value); }
        }
        
        /// <remarks/>
        public event FlushCacheCompletedEventHandler FlushCacheCompleted {
            add { CombineHandler(ref ge, value); }
            remove { RemoveHandler(ref ge, value); }
        }
        
        /// <remarks/>
        public event CreateItemHistorySnapshotCompletedEventHandler CreateItemHistorySnapshotCompleted {
            add { CombineHandler(ref gf, value); }
            remove { RemoveHandler(ref gf, value); }
        }
        
        /// <remarks/>
        public event DeleteItemHistorySnapshotCompletedEventHandler DeleteItemHistorySnapshotCompleted {
            add { CombineHandler(ref gg, value); }
            remove { RemoveHandler(ref gg, value); }
        }
    }
}
