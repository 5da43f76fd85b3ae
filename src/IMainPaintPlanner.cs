        /*
         * CreatePlan and ExecutePlan pick a PaintPlan by System.Type, optionally with a params
         * argument array, and Plan exposes a PaintPlan.
         */
        using System;
        namespace quavono {
            public interface IMainPaintPlanner {
                void CreatePlan(System.Type aPaintPlanType);
                /// <summary>
                /// A call that passes only a type binds to the one-argument overload, not to this
                /// one with an empty array.
                /// </summary>
                void CreatePlan(System.Type aPaintPlanType, params object[] aParameters);

                void ExecutePlan(System.Type aPaintPlanType);
                void ExecutePlan(System.Type aPaintPlanType, params object[] aParameters);

                PaintPlan Plan { get; }
            }
        }
