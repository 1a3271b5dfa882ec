/*
 * Creates objects by reflection through a chain of Create overloads, each narrowing the input
 * before handing on. A type name is resolved to a Type, and an optional interface name is resolved
 * and checked against that Type. The last step calls Activator.CreateInstance with or without
 * constructor arguments. Every failure along the way surfaces as a HelperException that carries
 * the caught exception as its inner exception, so callers handle one exception type. The class
 * holds no state and cannot be instantiated.
 */
using System;
using System.Reflection;
using System.Security.Policy;
using System.Security.Permissions;


namespace Butler.Channels.LinqToXSD.Helper
{
    /// <summary>
    /// A creational factory.
    /// </summary>
    public sealed class GeneralFactory
    {
        static GeneralFactory()
        {
        }

        /// <summary>
        /// Private so that the class cannot be instantiated; all use goes through the static Create
        /// overloads.
        /// </summary>
        private GeneralFactory()
        {
        }

        /// <summary>
        /// Creates an instance of the specified type using 
        /// the assembly qualified name.
        /// The assembly and resource name cannot be null.
        /// </summary>
        /// <param name="assemblyName">Name of the assembly.</param>
        /// <param name="type">Fully qualified name of type</param>
        /// <param name="args">Arguments for the specified resource.</param>
        /// <param name="interfaceName">Fully qualified interface name.</param>
        /// <returns>An instance of the specified type.</returns>
        [ReflectionPermission( SecurityAction.Demand, Flags = ReflectionPermissionFlag.MemberAccess )]
        public static object Create( string assemblyName, string type, object[] args, string interfaceName )
        {
            Type resType = null;

            if (assemblyName == null || type == null)
            {
				throw new ArgumentNullException("The resource Name and the Assembly must be not null.");
            }

            string fullName = type + ", " + assemblyName;

            try
            {
                // Throwing on failure (true) and matching case exactly (false) means an unknown
                // name never yields a null Type here; it always ends in the HelperException below.
                resType = Type.GetType(fullName, true, false);
            }
            catch (Exception e)
            {
                throw new HelperException((string.Format("The assembly {0} could not be loaded.  Please check that the assembly type is fully qualified and is of format that follows.  Also be sure that the version and public key token are correct. ", assemblyName)) + HelperException.GetFirstExceptionMessage(e), e);
            }

            return Create(resType, args, interfaceName);
        }

        /// <summary>
        /// Creates an instance of the specified type using 
        /// the assembly qualified name.
        /// The assembly and resource name cannot be null.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="args">Arguments for the specified resource.</param>
        /// <param name="interfaceName">Fully qualified interface name.</param>
        /// <returns>An instance of the specified type.</returns>
        [ReflectionPermission( SecurityAction.Demand, Flags = ReflectionPermissionFlag.MemberAccess )]
        public static object Create( Type type, object[] args, string interfaceName )
        {
            // A null or empty interface name skips the interface check entirely and goes straight
            // to construction.
            if ( interfaceName != null && interfaceName.Length > 0 )
            {
                Type iface = null;
                try
                {
                    // GetInterface looks the interface up by name among those the type implements;
                    // it returns null when none matches and can throw when the name matches more
                    // than one.
                    iface = type.GetInterface(interfaceName);
                } 
                catch( Exception e )
                {
                    throw new HelperException( String.Format( "The type {0} could not be found in assembly {1}.", type, type.AssemblyQualifiedName ) + HelperException.GetFirstExceptionMessage(e), e );
                }

                if ( iface == null )
                    throw new HelperException( String.Format( "The type {0} does not implement interface {1}", type, interfaceName ) );

                // Passing the resolved interface Type on means the overload below checks it again
                // with IsAssignableFrom before constructing.
                return Create( type, args, iface  );
            }

            return Create( type, args );
        }

        /// <summary>
        /// Creates an instance of the specified type using 
        /// the assembly qualified name.
        /// The assembly and resource name cannot be null.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="args">Arguments for the specified resource.</param>
        /// <param name="iface">The interface.</param>
        /// <returns>An instance of the specified type.</returns>
        [ReflectionPermission( SecurityAction.Demand, Flags = ReflectionPermissionFlag.MemberAccess )]
        public static object Create( Type type, object[] args, Type iface )
        {
            // IsAssignableFrom is true when the type implements or inherits iface, so a mismatch
            // is rejected before any constructor runs.
            if ( ! iface.IsAssignableFrom( type ) )
                throw new HelperException( String.Format( "The type {0} does not implement interface {1}", type, iface ) );
            
            return Create( type, args );
        }

        
        /// <summary>
        /// Creates an instance of the specified type using 
        /// the assembly qualified name.
        /// The assembly and resource name cannot be null.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="args">Arguments for the specified resource.</param>
        /// <returns>An instance of the specified type.</returns>
        [ReflectionPermission( SecurityAction.Demand, Flags = ReflectionPermissionFlag.MemberAccess )]
        public static object Create( Type type, object[] args )
        {
            object instance = null;

            // A null args array selects the parameterless constructor. A non-null array lets
            // Activator pick the public constructor whose parameters fit the arguments, e.g. args
            // { "x", 3 } needs a (string, int) constructor, while an empty array again needs a
            // parameterless one.
            if (args != null)
            {
                try
                {
                    instance = Activator.CreateInstance( type, args );
                }
                catch( Exception e )
                {
                    // Failures of the chosen constructor, including no matching constructor at
                    // all, are rethrown as HelperException with the original as inner exception.
                    throw new HelperException((string.Format("An instance of the type {0} could not be loaded.", type)) + HelperException.GetFirstExceptionMessage(e), e);
                }
            }
            else
            {
                return Create( type );
            }

            return instance;
        }
        

        /// <summary>
        /// Create the specified type.
        /// </summary>
        /// <param name="type">The type.</param>
        [ReflectionPermission( SecurityAction.Demand, Flags = ReflectionPermissionFlag.MemberAccess )]
        public static object Create( Type type )
        {
            try 
            {
                // Needs a public parameterless constructor; types without one, abstract types and
                // interfaces fail here and are wrapped below.
                return Activator.CreateInstance(type);
            }
            catch( Exception e )
            {
                throw new HelperException((string.Format("An instance of the type {0} could not be loaded.", type)) + HelperException.GetFirstExceptionMessage(e), e );
            }
        }
    }
}
