/*
 * Copies stored depth-of-field width and intensity to the sibling CameraComponent every frame.
 * When a distance has been set, it also forwards that distance to the sibling FocusSystem.
 * AffectDOFComponent attaches or detaches this object as the FocusSystem's focal target, and
 * deactivation resets the FocusSystem's DOF type.
 */
using System;
using Ixtarex.Engine;
using Ixtarex.Aspects;
using Ixtarex.Util;
using Ixtarex.Logs;

namespace Game
{    
    [Aspect(Ixtarex.Aspects.Aspect.Type.Singleton)]
    public class DOFCamera : Component
    {
        private float depthOfFieldIntensity;
        private float depthOfFieldWidth;
        private float depthOfFieldDistance;
        private bool overrideDistance;

        public float DepthOfFieldIntensity
        {
            set { this.depthOfFieldIntensity = value; }
        }
        
        public float DepthOfFieldWidth
        {
            set { this.depthOfFieldWidth = value; }
        }
        
        public float DepthOfFieldDistance
        {
            set 
            { 
                this.depthOfFieldDistance = value;
                // Setting a distance turns on the override. It stays on until AffectDOFComponent
                // is set to false.
                this.overrideDistance = true;
            }
        }
        
        public bool AffectDOFComponent
        {
            set 
            { 
                // False also clears the distance override, so OnUpdate stops writing a distance to
                // the FocusSystem.
                if (!value)
                {
                    this.overrideDistance = false;
                    this.GameObject.GetComponent<FocusSystem>().SetDofFocalPointToObject( null );
                }
                else
                {
                    this.GameObject.GetComponent<FocusSystem>().SetDofFocalPointToObject( this.GameObject );
                }
            }
        }

        
        public override void OnDeactivate()
        {
            this.GameObject.GetComponent<FocusSystem>().ResetDofType();
        }

        
        public override void OnUpdate()
        {
            if ( this.overrideDistance )
            {
                this.GameObject.GetComponent<FocusSystem>().DepthOfFieldDistance = this.depthOfFieldDistance;
            }
            
            CameraComponent camera = this.GameObject.GetComponent<CameraComponent>();
            // Width and intensity are written every frame, replacing any value other components
            // set on the camera.
            if ( camera != null )
            {
                camera.DepthOfFieldWidth = this.depthOfFieldWidth;
                camera.DepthOfFieldIntensity = this.depthOfFieldIntensity;
            }
        }
    }
}
