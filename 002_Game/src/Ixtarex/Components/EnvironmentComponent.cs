/*
 * Each update copies the scene's lighting and fog settings into global material parameters, so any
 * material that reads those globals picks them up. The editor update runs the same code, so
 * changes made while editing show up straight away. The optional directional light supplies the
 * sun values, and a fixed fallback is used when no light is assigned. The ambient light and the
 * fog colour alphas are sent already multiplied by their intensity or alpha values.
 */
using Ixtarex.Engine;
using Ixtarex.Engine.Resources;
using System.ComponentModel;
using Ixtarex.Aspects;
using Component = Ixtarex.Engine.Component;
 
namespace Ixtarex.Components
{
    [Component( "EnvironmentComponent" )]
    public class EnvironmentComponent : Component
    {
        [Category( "Lighting / Shadows" )]
        public ShadowMapComponent ShadowMap
        {
            get;
            set;
        }
 
        /// <summary>
        /// Optional: when this is null, OnUpdate sends a straight-down sun direction and a black
        /// sun colour instead of reading a light.
        /// </summary>
        [Category( "Lighting / Shadows" )]
        public DirectionalLightComponent DirLight
        {
            get;
            set;
        }
 
        /// <summary>
        /// Left unset, this float is 0, so the ambient colour sent in OnUpdate is scaled to zero
        /// until an intensity is given.
        /// </summary>
        [Category( "Lighting / Shadows" )]
        public float AmbientIntensity
        {
            get;
            set;
        }
 
        [Category( "Lighting / Shadows" )]
        public Color AmbientColor
        {
            get;
            set;
        }
 
        /// <summary>
        /// Fog starts off; the default near 0 and far 1 give a range of 1, which is well above the
        /// 0.001 cut-off.
        /// </summary>
        [Category( "Fog" )]
        public bool Fog
        {
            get;
            set;
        } = false;
 
        [Category( "Fog" )]
        public Color FogColor
        {
            get;
            set;
        } = new Color( 1, 1, 1, 1 );
 
        [Category( "Fog" )]
        public float FogNear
        {
            get;
            set;
        } = 0.0f;
 
        [Category( "Fog" )]
        public float FogFar
        {
            get;
            set;
        } = 1.0f;
 
        [Category( "Fog" )]
        public float FogNearAlpha
        {
            get;
            set;
        } = 0.0f;
 
        [Category( "Fog" )]
        public float FogFarAlpha
        {
            get;
            set;
        } = 1.0f;
 
        public override void OnActivate()
        {
            
        }
 
        /// <summary>
        /// Sends the same global parameters while editing as at run time, so lighting and fog
        /// changes can be seen without running the game.
        /// </summary>
        public override void OnEditorUpdate()
        {
            OnUpdate();
        }
 
        public override void OnUpdate()
        {
            
            if ( ShadowMap != null )
            {
            }
 
            if ( DirLight != null )
            {
                Material.GetGlobalParameter( "SunlightDirection" ).SetValue( DirLight.Direction );
                // The sun colour goes out already multiplied by the light's intensity, so an
                // intensity of 0 sends a zero colour whatever LightColor is.
                Material.GetGlobalParameter( "SunlightColor" ).SetValue( DirLight.LightColor * DirLight.LightIntensity );
            }
            else
            {
                // The fallback direction is (0, -1, 0) with w set to 0, and it is paired with an
                // all-zero colour.
                Material.GetGlobalParameter( "SunlightDirection" ).SetValue( new Vector4( 0, -1, 0, 0 ) );
                Material.GetGlobalParameter( "SunlightColor" ).SetValue( new Vector4( 0, 0, 0, 0 ) );
            }
 
            // Written on every update whether or not a light is assigned; only the product of
            // colour and intensity is sent.
            Material.GetGlobalParameter( "AmbientColor" ).SetValue( AmbientColor * AmbientIntensity );
 
            // Fog spans FogNear to FogFar; the shader gets 1/fogRange, so a span of 0.001 or less
            // turns fog off instead of dividing by near zero.
            float fogRange = FogFar - FogNear;
            if ( Fog && fogRange > 0.001f )
            {
                Material.GetGlobalParameter( "FogColor" ).SetValue( FogColor );
                // Example: near 10, far 50 gives fogRange 40 and a scale of 0.025; both alphas
                // are multiplied by the fog colour's alpha.
                Material.GetGlobalParameter( "FogArgs" ).SetValue( new Vector4( FogNear, 1.0f / fogRange, FogNearAlpha * FogColor.A, FogFarAlpha * FogColor.A ) );
            }
            else
            {
                // Fog off, or a range of 0.001 or less, zeroes both parameters, so the scale slot
                // in FogArgs becomes 0 as well.
                Material.GetGlobalParameter( "FogColor" ).SetValue( new Color( 0, 0, 0, 0 ) );
                Material.GetGlobalParameter( "FogArgs" ).SetValue( new Vector4( 0, 0, 0, 0 ) );
            }
        }
 
        protected override void OnCreate()
        {
            
        }
 
        protected override void OnDestroy()
        {
            
        }
    }
}
