    namespace quavono {
        /// <summary>
        /// Eight priorities with implicit values 0–7; ZPlan is 0, so the default is ZPlan, not
        /// APlan.
        /// </summary>
        public enum PaintPriority {
            ZPlan, APlan, BPlan, CPlan, DPlan, EPlan, FPlan, GPlan
        }
    }
