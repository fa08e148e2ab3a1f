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
            add { CombineHandler(ref removeAllModelItemPoliciesCompleted, value); }
            remove { RemoveHandler(ref removeAllModelItemPoliciesCompleted, value); }
        }

        /// <remarks/>
        public event CreateScheduleCompletedEventHandler CreateScheduleCompleted {
            add { CombineHandler(ref createScheduleCompleted, value); }
            remove { RemoveHandler(ref createScheduleCompleted, value); }
        }
        
        /// <remarks/>
        public event DeleteScheduleCompletedEventHandler DeleteScheduleCompleted {
            add { CombineHandler(ref deleteScheduleCompleted, value); }
            remove { RemoveHandler(ref deleteScheduleCompleted, value); }
        }
        
        /// <remarks/>
        public event ListSchedulesCompletedEventHandler ListSchedulesCompleted {
            add { CombineHandler(ref listSchedulesCompleted, value); }
            remove { RemoveHandler(ref listSchedulesCompleted, value); }
        }
        
        /// <remarks/>
        public event GetSchedulePropertiesCompletedEventHandler GetSchedulePropertiesCompleted {
            add { CombineHandler(ref getSchedulePropertiesCompleted, value); }
            remove { RemoveHandler(ref getSchedulePropertiesCompleted, value); }
        }
        
        /// <remarks/>
        public event ListScheduleStatesCompletedEventHandler ListScheduleStatesCompleted {
            add { CombineHandler(ref listScheduleStatesCompleted, value); }
            remove { RemoveHandler(ref listScheduleStatesCompleted, value); }
        }
        
        /// <remarks/>
        public event PauseScheduleCompletedEventHandler PauseScheduleCompleted {
            add { CombineHandler(ref pauseScheduleCompleted, value); }
            remove { RemoveHandler(ref pauseScheduleCompleted, value); }
        }
        
        /// <remarks/>
        public event ResumeScheduleCompletedEventHandler ResumeScheduleCompleted {
            add { CombineHandler(ref resumeScheduleCompleted, value); }
            remove { RemoveHandler(ref resumeScheduleCompleted, value); }
        }
        
        /// <remarks/>
        public event SetSchedulePropertiesCompletedEventHandler SetSchedulePropertiesCompleted {
            add { CombineHandler(ref setSchedulePropertiesCompleted, value); }
            remove { RemoveHandler(ref setSchedulePropertiesCompleted, value); }
        }
        
        /// <remarks/>
        public event ListScheduledItemsCompletedEventHandler ListScheduledItemsCompleted {
            add { CombineHandler(ref listScheduledItemsCompleted, value); }
            remove { RemoveHandler(ref listScheduledItemsCompleted, value); }
        }
        
        /// <remarks/>
        public event SetItemParametersCompletedEventHandler SetItemParametersCompleted {
            add { CombineHandler(ref setItemParametersCompleted, value); }
            remove { RemoveHandler(ref setItemParametersCompleted, value); }
        }
        
        /// <remarks/>
        public event GetItemParametersCompletedEventHandler GetItemParametersCompleted {
            add { CombineHandler(ref getItemParametersCompleted, value); }
            remove { RemoveHandler(ref getItemParametersCompleted, value); }
        }
        
        /// <remarks/>
        public event ListParameterTypesCompletedEventHandler ListParameterTypesCompleted {
            add { CombineHandler(ref listParameterTypesCompleted, value); }
            remove { RemoveHandler(ref listParameterTypesCompleted, value); }
        }
        
        /// <remarks/>
        public event ListParameterStatesCompletedEventHandler ListParameterStatesCompleted {
            add { CombineHandler(ref listParameterStatesCompleted, value); }
            remove { RemoveHandler(ref listParameterStatesCompleted, value); }
        }
        
        /// <remarks/>
        public event CreateReportEditSessionCompletedEventHandler CreateReportEditSessionCompleted {
            add { CombineHandler(ref createReportEditSessionCompleted, value); }
            remove { RemoveHandler(ref createReportEditSessionCompleted, value); }
        }
        
        /// <remarks/>
        public event CreateLinkedItemCompletedEventHandler CreateLinkedItemCompleted {
            add { CombineHandler(ref createLinkedItemCompleted, value); }
            remove { RemoveHandler(ref createLinkedItemCompleted, value); }
        }
        
        /// <remarks/>
        public event SetItemLinkCompletedEventHandler SetItemLinkCompleted {
            add { CombineHandler(ref setItemLinkCompleted, value); }
            remove { RemoveHandler(ref setItemLinkCompleted, value); }
        }
        
        /// <remarks/>
        public event GetItemLinkCompletedEventHandler GetItemLinkCompleted {
            add { CombineHandler(ref getItemLinkCompleted, value); }
            remove { RemoveHandler(ref getItemLinkCompleted, value); }
        }
        
        /// <remarks/>
        public event ListExecutionSettingsCompletedEventHandler ListExecutionSettingsCompleted {
            add { CombineHandler(ref listExecutionSettingsCompleted, value); }
            remove { RemoveHandler(ref listExecutionSettingsCompleted, value); }
        }
        
        /// <remarks/>
        public event SetExecutionOptionsCompletedEventHandler SetExecutionOptionsCompleted {
            add { CombineHandler(ref setExecutionOptionsCompleted, value); }
            remove { RemoveHandler(ref setExecutionOptionsCompleted, value); }
        }
        
        /// <remarks/>
        public event GetExecutionOptionsCompletedEventHandler GetExecutionOptionsCompleted {
            add { CombineHandler(ref getExecutionOptionsCompleted, value); }
            remove { RemoveHandler(ref getExecutionOptionsCompleted, value); }
        }
        
        /// <remarks/>
        public event UpdateItemExecutionSnapshotCompletedEventHandler UpdateItemExecutionSnapshotCompleted {
            add { CombineHandler(ref updateItemExecutionSnapshotCompleted, value); }
            remove { RemoveHandler(ref updateItemExecutionSnapshotCompleted, value); }
        }
        
        /// <remarks/>
        public event SetCacheOptionsCompletedEventHandler SetCacheOptionsCompleted {
            add { CombineHandler(ref setCacheOptionsCompleted, value); }
            remove { RemoveHandler(ref setCacheOptionsCompleted, value); }
        }

        /// <remarks/>
        public event GetCacheOptionsCompletedEventHandler GetCacheOptionsCompleted {
            add { CombineHandler(ref getCacheOptionsCompleted, value); }
            remove { RemoveHandler(ref getCacheOptionsCompleted, value); }
        }
        
        /// <remarks/>
        public event FlushCacheCompletedEventHandler FlushCacheCompleted {
            add { CombineHandler(ref flushCacheCompleted, value); }
            remove { RemoveHandler(ref flushCacheCompleted, value); }
        }
        
        /// <remarks/>
        public event CreateItemHistorySnapshotCompletedEventHandler CreateItemHistorySnapshotCompleted {
            add { CombineHandler(ref createItemHistorySnapshotCompleted, value); }
            remove { RemoveHandler(ref createItemHistorySnapshotCompleted, value); }
        }
        
        /// <remarks/>
        public event DeleteItemHistorySnapshotCompletedEventHandler DeleteItemHistorySnapshotCompleted {
            add { CombineHandler(ref deleteItemHistorySnapshotCompleted, value); }
            remove { RemoveHandler(ref deleteItemHistorySnapshotCompleted, value); }
        }
    }
}
