using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Globalization;
using System.Resources;
using System.ComponentModel;
using Bootstrap;

namespace ResourceContent
{
    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [DebuggerNonUserCode]
    internal class Resource1
    {
        static ResourceManager resourceMan;
        static CultureInfo resourceCulture;

        static Resource1()
        {
            Bootstrapper.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Resource1()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static ResourceManager ResourceManager
        {
            get
            {
                return null;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        internal static byte[] effectGarvoRioVideoMask
        {
            get
            {
                return null;
            }
        }

        internal static byte[] effectGarvoRioVideoQuad
        {
            get
            {
                return null;
            }
        }

        internal static byte[] effectSteropesKinectDepthQuad
        {
            get
            {
                return null;
            }
        }

        internal static byte[] effectSteropesModelShadow
        {
            get
            {
                return null;
            }
        }

        internal static byte[] effectSteropesParticle
        {
            get
            {
                return null;
            }
        }

        internal static byte[] effectSteropesShadowMapQuad
        {
            get
            {
                return null;
            }
        }

        internal static byte[] effectSteropesSky
        {
            get
            {
                return null;
            }
        }

        internal static byte[] effectSteropesVideoStream
        {
            get
            {
                return null;
            }
        }

        internal static byte[] fontGarvoRio
        {
            get
            {
                return null;
            }
        }

        internal static byte[] fontGarvoRio_0
        {
            get
            {
                return null;
            }
        }

        internal static byte[] fontGarvoRioBlack
        {
            get
            {
                return null;
            }
        }

        internal static byte[] fontGarvoRioBlack_0
        {
            get
            {
                return null;
            }
        }

        internal static byte[] fontSteropesSegoeUIMono28
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelBuilding
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelBuilding_0
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelCube
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelCube_0
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelElaine
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelElaine_0
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelEquipment
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelEquipment_0
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelToken
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelToken_0
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelTokenPeak
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelZbigniew
        {
            get
            {
                return null;
            }
        }

        internal static byte[] modelZbigniew_0
        {
            get
            {
                return null;
            }
        }

        internal static byte[] soundCube0
        {
            get
            {
                return null;
            }
        }

        internal static byte[] soundCube1
        {
            get
            {
                return null;
            }
        }

        internal static byte[] soundCube2
        {
            get
            {
                return null;
            }
        }

        internal static byte[] soundStar
        {
            get
            {
                return null;
            }
        }

        internal static byte[] soundStarHide
        {
            get
            {
                return null;
            }
        }

        internal static byte[] soundStars
        {
            get
            {
                return null;
            }
        }

        internal static byte[] soundStarShow
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texGarvoRioCountdown
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texGarvoRioDemo
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texGarvoRioMask
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texGarvoRioSummaryBackground
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texGarvoRioSummaryStripeBlue
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texGarvoRioSummaryStripeGreen
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texGarvoRioSummaryStripeRed
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texGarvoRioSummaryStripeYellow
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texSplash
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texSteropesButtonProgressLo
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texSteropesParticle
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texSteropesPerlinNoise
        {
            get
            {
                return null;
            }
        }

        internal static byte[] texSteropesStream
        {
            get
            {
                return null;
            }
        }

        internal static void ClearCache()
        {
        }
        internal static void ReleaseHandle(object handle)
        {
        }
        internal static bool IsAvailable()
        {
            return true;
        }
        internal static bool HasData()
        {
            return true;
        }
        internal static bool IsEqualValue(object first, object second)
        {
            return true;
        }
        internal static RuntimeTypeHandle GetTypeHandle(int token)
        {
            return ConstantValues.TypeHandle;
        }
        internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
        {
            return null;
        }
        internal static object CreateDefault()
        {
            return null;
        }
        internal static object ResolveValue(object source, object key, object fallback)
        {
            return null;
        }
    }
}
