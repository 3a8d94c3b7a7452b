/*
 * Defines a physics material whose friction and restitution live on a native object, while color
 * and density stay managed. When activated, it registers itself with the world's PhysicsComponent
 * under an id derived from its name, and it removes itself when deactivated. While active, it
 * re-registers on every Changed event so the native side sees the current color and id. The native
 * object is constructed in the constructor, and the native material is created in OnCreate.
 */
using System;
using System.Runtime.InteropServices;

using Ixtarex.Sequences;
using Ixtarex.Templates;
using Ixtarex.Engine;
using Ixtarex.Engine.Math;
using Ixtarex.Engine.Split;

namespace Ixtarex.Engine.PhysX
{
    [Component("Physics/Material")]
    public class PhysicsMaterialComponent
        : PhysicsObjectComponent
    {
        #region Public API
        public Color Color { get; set; }
        public float Density { get; set; } = 1.0f;
        /// <summary>
        /// Equal names give equal ids, and renaming changes the id. Two different names with the
        /// same hash collide, which makes RegisterPhysicsMaterial throw for the second one. A null
        /// Name throws NullReferenceException.
        /// </summary>
        public int MaterialId { get { return this.Name.GetHashCode(); } }
        #endregion

        public PhysicsMaterialComponent() : base()
        {
            ConstructNative();
        }

        public override void OnActivate()
        {
            // Throws if a material with the same id is already registered.
            World.GetPhysics().RegisterPhysicsMaterial(this);
        }

        public override void OnDeactivate()
        {
            World.GetPhysics().UnregisterPhysicsMaterial(this);
        }



        protected override void OnCreate()
        {
            base.OnCreate();
            this.Changed += PhysicsMaterialComponent_Changed;
            // Reads Self, so the native object built by ConstructNative in the constructor must
            // already exist.
            this.CreateMaterial_private();
        }

        private void PhysicsMaterialComponent_Changed(object sender, EventArgs e)
        {
            // Unregistering comes first because registering an id that is still present throws.
            // Unregister finds this entry by reference, so it works even when Name, and with it
            // MaterialId, has just changed.
            if (this.Active)
            {
                World.GetPhysics().UnregisterPhysicsMaterial(this);
                World.GetPhysics().RegisterPhysicsMaterial(this);
            }
        }

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static IntPtr PhysicsMaterialComponent_Construct();

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static float PhysicsMaterialComponent_GetFrictionStatic(IntPtr self);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsMaterialComponent_SetFrictionStatic(IntPtr self, float value);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static float PhysicsMaterialComponent_GetFrictionDynamic(IntPtr self);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsMaterialComponent_SetFrictionDynamic(IntPtr self, float value);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static float PhysicsMaterialComponent_GetRestitution(IntPtr self);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsMaterialComponent_SetRestitution(IntPtr self, float value);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsMaterialComponent_CreateMaterial_private(IntPtr self);

        [DllImport("NativePhysX", CallingConvention = CallingConvention.Cdecl)]
        private extern
        static void PhysicsMaterialComponent_DestroyMaterial_private(IntPtr self);


        protected override void ConstructNative()
        {
            InitSelf(PhysicsMaterialComponent_Construct(), true);
        }

        protected void CreateMaterial_private()
        {
            PhysicsMaterialComponent_CreateMaterial_private(((INativeReference)this).Self);
        }

        protected void DestroyMaterial_private()
        {
            PhysicsMaterialComponent_DestroyMaterial_private(((INativeReference)this).Self);
        }

        /// <summary>
        /// Each access goes to the native object, nothing is cached on the managed side, and Self
        /// throws once the object is disposed.
        /// </summary>
        public float FrictionStatic
        {
            get
            {
                return PhysicsMaterialComponent_GetFrictionStatic(((INativeReference)this).Self);
            }
            set
            {
                PhysicsMaterialComponent_SetFrictionStatic(((INativeReference)this).Self, value);
            }
        }

        public float FrictionDynamic
        {
            get
            {
                return PhysicsMaterialComponent_GetFrictionDynamic(((INativeReference)this).Self);
            }
            set
            {
                PhysicsMaterialComponent_SetFrictionDynamic(((INativeReference)this).Self, value);
            }
        }

        public float Restitution
        {
            get
            {
                return PhysicsMaterialComponent_GetRestitution(((INativeReference)this).Self);
            }
            set
            {
                PhysicsMaterialComponent_SetRestitution(((INativeReference)this).Self, value);
            }
        }


    }
}
