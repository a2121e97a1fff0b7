/*
 * Changes one setting on a physics joint each time Execute runs. Execute first finds the joint,
 * from the direct reference or else from a variable, then checks the joint's concrete type. It
 * reads the property selector stored for that type to decide which setting to write. Each of the
 * five joint types has its own selector enum and field, so the choice made for one type is kept
 * when the joint in the scene changes type. The value always passes through _valueVar, seeded from
 * the typed field that matches the setting. Nested settings such as limits, springs, motors and
 * drives are read, edited and written back whole.
 */
using UnityEngine;
using Help = GameFlow.Help;

namespace GameFlow
{
    /// <summary>
    /// Sets a property of the specified Joint component.
    /// </summary>
    [AddComponentMenu("")]
    [Help("en", "Sets a property of the specified Joint component.", null)]
    [Help("es", "Modifica una propiedad del componente Joint especificado.", null)]
	public class SetJointProperty : Action, IExecutableInEditor
	{
        /// <summary>
        /// Settings the CharacterJoint branch can write. A member with an underscore names one
        /// field inside a nested struct: HighTwistLimit_Bounciness is the bounciness of
        /// highTwistLimit. Unity stores a serialized enum as its integer value, so inserting or
        /// reordering members here shifts the selections already saved in scenes and prefabs.
        /// </summary>
        public enum CharacterJointProperty
        {
            /// <summary>
            /// The first member is the default for _characterProperty, so a freshly added action
            /// targets the anchor until a different setting is picked.
            /// </summary>
            Anchor,
            AutoConfigureConnectedAnchor,
            Axis,
            BreakForce,
            BreakTorque,
            ConnectedAnchor,
            ConnectedBody,
            EnableCollision,
            EnablePreprocessing,
            EnableProjection,
            /// <summary>
            /// The three HighTwistLimit members map to three fields of one SoftJointLimit. Execute
            /// changes only the chosen field and keeps the other two as they are on the joint. The
            /// LowTwist, Swing1 and Swing2 groups below work the same way.
            /// </summary>
            HighTwistLimit_Bounciness,
            HighTwistLimit_ContactDistance,
            HighTwistLimit_Limit,
            LowTwistLimit_Bounciness,
            LowTwistLimit_ContactDistance,
            LowTwistLimit_Limit,
            ProjectionAngle,
            ProjectionDistance,
            Swing1Limit_Bounciness,
            Swing1Limit_ContactDistance,
            Swing1Limit_Limit,
            Swing2Limit_Bounciness,
            Swing2Limit_ContactDistance,
            Swing2Limit_Limit,
            SwingAxis,
            /// <summary>
            /// The SwingLimitSpring and TwistLimitSpring members each address one float of a
            /// SoftJointLimitSpring, damper or spring.
            /// </summary>
            SwingLimitSpring_Damper,
            SwingLimitSpring_Spring,
            TwistLimitSpring_Damper,
            TwistLimitSpring_Spring
        }

        /// <summary>
        /// Settings the ConfigurableJoint branch can write. This is the largest selector and covers
        /// drives, limits, limit springs, motion modes, targets, projection and drive mode. The
        /// same serialized-integer rule applies, so new members belong at the end.
        /// </summary>
        public enum ConfigJointProperty
        {
            Anchor,
            AutoConfigureConnectedAnchor,
            Axis,
            BreakForce,
            BreakTorque,
            ConnectedAnchor,
            ConnectedBody,
            EnableCollision,
            EnablePreprocessing,
            /// <summary>
            /// The suffixes _MaximumForce, _PositionDamper and _PositionSpring each address one
            /// float of a JointDrive. The same triple repeats for the AngularYZ, Slerp, X, Y and Z
            /// drives.
            /// </summary>
            AngularXDrive_MaximumForce,
            AngularXDrive_PositionDamper,
            AngularXDrive_PositionSpring,
            AngularXLimitSpring_Damper,
            AngularXLimitSpring_Spring,
            /// <summary>
            /// A Motion member writes a ConfigurableJointMotion value to one axis rather than a
            /// number or a vector.
            /// </summary>
            AngularXMotion,
            AngularYLimit_Bounciness,
            AngularYLimit_ContactDistance,
            AngularYLimit_Limit,
            AngularYMotion,
            AngularYZDrive_MaximumForce,
            AngularYZDrive_PositionDamper,
            AngularYZDrive_PositionSpring,
            AngularYZLimitSpring_Damper,
            AngularYZLimitSpring_Spring,
            AngularZLimit_Bounciness,
            AngularZLimit_ContactDistance,
            AngularZLimit_Limit,
            AngularZMotion,
            ConfiguredInWorldSpace,
            HighAngularXLimit_Bounciness,
            HighAngularXLimit_ContactDistance,
            HighAngularXLimit_Limit,
            LinearLimit_Bounciness,
            LinearLimit_ContactDistance,
            LinearLimit_Limit,
            LinearLimitSpring_Damper,
            LinearLimitSpring_Spring,
            LowAngularXLimit_Bounciness,
            LowAngularXLimit_ContactDistance,
            LowAngularXLimit_Limit,
            ProjectionAngle,
            ProjectionDistance,
            /// <summary>
            /// ProjectionMode and RotationDriveMode each write a Unity enum, read through their own
            /// typed fields.
            /// </summary>
            ProjectionMode,
            RotationDriveMode,
            SecondaryAxis,
            SlerpDrive_MaximumForce,
            SlerpDrive_PositionDamper,
            SlerpDrive_PositionSpring,
            /// <summary>
            /// SwapBodies and ConfiguredInWorldSpace are switches written from the shared bool
            /// field.
            /// </summary>
            SwapBodies,
            TargetAngularVelocity,
            TargetPosition,
            TargetRotation,
            TargetVelocity,
            XDrive_MaximumForce,
            XDrive_PositionDamper,
            XDrive_PositionSpring,
            XMotion,
            YDrive_MaximumForce,
            YDrive_PositionDamper,
            YDrive_PositionSpring,
            YMotion,
            ZDrive_MaximumForce,
            ZDrive_PositionDamper,
            ZDrive_PositionSpring,
            ZMotion
        }

        /// <summary>
        /// The FixedJoint selector has only the nine settings that every selector here begins with.
        /// </summary>
        public enum FixedJointProperty
        {
            Anchor,
            AutoConfigureConnectedAnchor,
            Axis,
            BreakForce,
            BreakTorque,
            ConnectedAnchor,
            ConnectedBody,
            EnableCollision,
            EnablePreprocessing
        }

        /// <summary>
        /// The HingeJoint selector adds fields of its limits, motor and spring structs, plus the
        /// three switches that turn each of those on. Setting a Limits_ value does not by itself
        /// enable limits; that needs UseLimits as a separate run of the action.
        /// </summary>
        public enum HingeJointProperty
        {
            Anchor,
            AutoConfigureConnectedAnchor,
            Axis,
            BreakForce,
            BreakTorque,
            ConnectedAnchor,
            ConnectedBody,
            EnableCollision,
            EnablePreprocessing,
            Limits_BounceMinVelocity,
            Limits_Bounciness,
            Limits_ContactDistance,
            Limits_Max,
            Limits_Min,
            Motor_Force,
            Motor_FreeSpin,
            Motor_TargetVelocity,
            Spring_Damper,
            Spring_Spring,
            Spring_TargetPosition,
            UseLimits,
            UseMotor,
            UseSpring
        }

        /// <summary>
        /// Holds the same nine common settings that open every other selector.
        /// </summary>
        public enum JointProperty
        {
            Anchor,
            AutoConfigureConnectedAnchor,
            Axis,
            BreakForce,
            BreakTorque,
            ConnectedAnchor,
            ConnectedBody,
            EnableCollision,
            EnablePreprocessing
        }

        /// <summary>
        /// The SpringJoint selector adds five scalar settings that sit directly on the joint, so no
        /// struct copy is involved.
        /// </summary>
        public enum SpringJointProperty
        {
            Anchor,
            AutoConfigureConnectedAnchor,
            Axis,
            BreakForce,
            BreakTorque,
            ConnectedAnchor,
            ConnectedBody,
            EnableCollision,
            EnablePreprocessing,
            Damper,
            MaxDistance,
            MinDistance,
            Spring,
            Tolerance
        }


        /// <summary>
        /// The joint to change. OnReset fills it from the same GameObject, and when it is null
        /// Execute turns to _targetVar instead.
        /// </summary>
        [SerializeField] private Joint _target;
        /// <summary>
        /// Consulted only when _target is null.
        /// </summary>
        [SerializeField] private Variable _targetVar;

        [SerializeField] private JointProperty _jointProperty = JointProperty.Anchor;
        /// <summary>
        /// Only the selector matching the runtime type of the resolved joint is read. The others
        /// keep their stored choice unused until a joint of their type is targeted. Each one starts
        /// at Anchor.
        /// </summary>
        [SerializeField] private CharacterJointProperty _characterProperty = CharacterJointProperty.Anchor;
        [SerializeField] private HingeJointProperty _hingeProperty = HingeJointProperty.Anchor;
        [SerializeField] private SpringJointProperty _springProperty = SpringJointProperty.Anchor;
        [SerializeField] private FixedJointProperty _fixedProperty = FixedJointProperty.Anchor;
        [SerializeField] private ConfigJointProperty _configProperty = ConfigJointProperty.Anchor;
        /// <summary>
        /// Also serves as the source for swing axis, secondary axis, target position, target
        /// velocity and target angular velocity.
        /// </summary>
        [SerializeField] private Vector3 _vector3Value = Vector3.zero; // anchor/connected anchor/axis/target
        /// <summary>
        /// Also feeds the hinge switches, the hinge motor's freeSpin, swapBodies and
        /// configuredInWorldSpace.
        /// </summary>
        [SerializeField] private bool _boolValue = false; // collision/preprocessing/projection
        /// <summary>
        /// Handed to GetValueAsComponent for every ConnectedBody case.
        /// </summary>
        [SerializeField] private Rigidbody _rigidbodyValue = null;
        /// <summary>
        /// Feeds every scalar setting, including the single fields edited inside limit, spring,
        /// motor and drive structs.
        /// </summary>
        [SerializeField] private float _floatValue = 0; // force/torque/limits
        /// <summary>
        /// Read only by the ConfigurableJoint TargetRotation case. It has no initializer, so it
        /// holds the default struct value unless set in the editor.
        /// </summary>
        [SerializeField] private Quaternion _quaternionValue;
        /// <summary>
        /// Read by the AngularX, AngularY, AngularZ, X, Y and Z motion cases.
        /// </summary>
        [SerializeField] private ConfigurableJointMotion _motionValue = ConfigurableJointMotion.Locked; // config - motion
        /// <summary>
        /// Read only by the ConfigurableJoint ProjectionMode case.
        /// </summary>
        [SerializeField] private JointProjectionMode _jointProjectionModeValue = JointProjectionMode.None;
        /// <summary>
        /// Read only by the ConfigurableJoint RotationDriveMode case.
        /// </summary>
        [SerializeField] private RotationDriveMode _rotationDriveModeValue = RotationDriveMode.XYAndZ;

		/// <summary>
		/// Every case that writes a value goes through this one variable. It is passed the typed
		/// field that matches the chosen setting: the vector for an anchor, the float for a break
		/// force, and so on. The same variable therefore works with any selection, provided it is
		/// wired consistently with the setting picked.
		/// </summary>
		[SerializeField] private Variable _valueVar;

		/// <summary>
		/// Points the action at a joint on its own GameObject, so that dropping it next to a joint
		/// needs no manual wiring.
		/// </summary>
		protected override void OnReset ()
		{
            // GetComponent<Joint> returns the first component deriving from Joint, whichever of
            // the five types it is, or null when the GameObject has none. With several joints on
            // one object, only that first one is picked.
            _target = gameObject.GetComponent<Joint>();
        }

		/// <summary>
		/// Resolves the joint, then runs one type branch and at most one case in it. If the
		/// selector holds a value that no case lists, nothing is written and no error is raised.
		/// </summary>
		public override void Execute()
		{
			// Works on a local copy, so the fallback lookup never overwrites the serialized
			// reference. The next run again prefers _target if it has been assigned since.
			Joint target = _target;
			if( target == null )
			{
				// Runs only when _target is null, so the value passed in as the fallback here is
				// null. The as cast turns any result that is not a Joint into null, which the next
				// check catches.
				target = _targetVar.GetValueAsComponent( _target, typeof(Joint) ) as Joint;
			}
			
			// With no joint from either source, Execute ends here and changes nothing.
			if( target == null )
			{
				return;
			}

            // The five joint classes all derive from Joint and not from one another, so at most
            // one test matches and the order of tests does not change the outcome. A joint of any
            // other class reaches no branch and is left untouched.
            if (target is CharacterJoint)
            {
                // The is test above guarantees this cast succeeds.
                var charJoint = target as CharacterJoint;

                // Only _characterProperty is consulted in this branch, whatever the other
                // selectors hold.
                switch( _characterProperty )
				{
                    case CharacterJointProperty.Anchor:
                        // A direct property: the value from _valueVar is assigned in one step,
                        // with no read-back.
                        charJoint.anchor = _valueVar.GetValue(_vector3Value);
                        break;
                    case CharacterJointProperty.AutoConfigureConnectedAnchor:
                        charJoint.autoConfigureConnectedAnchor = _valueVar.GetValue(_boolValue);
                        break;
                    case CharacterJointProperty.Axis:
                        charJoint.axis = _valueVar.GetValue(_vector3Value);
                        break;
                    case CharacterJointProperty.BreakForce:
                        charJoint.breakForce = _valueVar.GetValue(_floatValue);
                        break;
                    case CharacterJointProperty.BreakTorque:
                        charJoint.breakTorque = _valueVar.GetValue(_floatValue);
                        break;
                    case CharacterJointProperty.ConnectedAnchor:
                        charJoint.connectedAnchor = _valueVar.GetValue(_vector3Value);
                        break;
                    case CharacterJointProperty.ConnectedBody:
                        // The as cast yields null when the looked-up object is not a Rigidbody.
                        // Assigning null to connectedBody leaves the joint attached to a fixed
                        // point in the world rather than to another body.
                        charJoint.connectedBody = _valueVar.GetValueAsComponent(_rigidbodyValue, typeof(Rigidbody)) as Rigidbody;
                        break;
                    case CharacterJointProperty.EnableCollision:
                        charJoint.enableCollision = _valueVar.GetValue(_boolValue);
                        break;
                    case CharacterJointProperty.EnablePreprocessing:
                        charJoint.enablePreprocessing = _valueVar.GetValue(_boolValue);
                        break;
                    case CharacterJointProperty.EnableProjection:
                        charJoint.enableProjection = _valueVar.GetValue(_boolValue);
                        break;
                    case CharacterJointProperty.HighTwistLimit_Bounciness:
                        // SoftJointLimit is a struct, so the getter returns a copy. The case edits
                        // the copy and assigns it back, and without the final assignment the
                        // change would be lost. For example, with limit 20 and bounciness 0,
                        // writing 0.5 gives limit 20 and bounciness 0.5. Each case uses a
                        // differently named local because all sections of a switch share one
                        // scope.
                        SoftJointLimit highTwistLimit1 = charJoint.highTwistLimit;
                        highTwistLimit1.bounciness = _valueVar.GetValue(_floatValue);
                        charJoint.highTwistLimit = highTwistLimit1;
                        break;
                    case CharacterJointProperty.HighTwistLimit_ContactDistance:
                        SoftJointLimit highTwistLimit2 = charJoint.highTwistLimit;
                        highTwistLimit2.contactDistance = _valueVar.GetValue(_floatValue);
                        charJoint.highTwistLimit = highTwistLimit2;
                        break;
                    case CharacterJointProperty.HighTwistLimit_Limit:
                        // Writes only the angle of the high twist limit; its bounciness and
                        // contact distance carry over from the joint.
                        SoftJointLimit highTwistLimit3 = charJoint.highTwistLimit;
                        highTwistLimit3.limit = _valueVar.GetValue(_floatValue);
                        charJoint.highTwistLimit = highTwistLimit3;
                        break;
                    case CharacterJointProperty.LowTwistLimit_Bounciness:
                        SoftJointLimit lowTwistLimit1 = charJoint.lowTwistLimit;
                        lowTwistLimit1.bounciness = _valueVar.GetValue(_floatValue);
                        charJoint.lowTwistLimit = lowTwistLimit1;
                        break;
                    case CharacterJointProperty.LowTwistLimit_ContactDistance:
                        SoftJointLimit lowTwistLimit2 = charJoint.lowTwistLimit;
                        lowTwistLimit2.contactDistance = _valueVar.GetValue(_floatValue);
                        charJoint.lowTwistLimit = lowTwistLimit2;
                        break;
                    case CharacterJointProperty.LowTwistLimit_Limit:
                        SoftJointLimit lowTwistLimit3 = charJoint.lowTwistLimit;
                        lowTwistLimit3.limit = _valueVar.GetValue(_floatValue);
                        charJoint.lowTwistLimit = lowTwistLimit3;
                        break;
                    case CharacterJointProperty.ProjectionAngle:
                        // Projection angle and distance sit directly on the joint, so they take a
                        // plain assignment.
                        charJoint.projectionAngle = _valueVar.GetValue(_floatValue);
                        break;
                    case CharacterJointProperty.ProjectionDistance:
                        charJoint.projectionDistance = _valueVar.GetValue(_floatValue);
                        break;
                    case CharacterJointProperty.Swing1Limit_Bounciness:
                        // The Swing1 and Swing2 cases repeat the same copy, edit and write-back
                        // pattern on their own limit structs.
                        SoftJointLimit swing1Limit1 = charJoint.swing1Limit;
                        swing1Limit1.bounciness = _valueVar.GetValue(_floatValue);
                        charJoint.swing1Limit = swing1Limit1;
                        break;
                    case CharacterJointProperty.Swing1Limit_ContactDistance:
                        SoftJointLimit swing1Limit2 = charJoint.swing1Limit;
                        swing1Limit2.contactDistance = _valueVar.GetValue(_floatValue);
                        charJoint.swing1Limit = swing1Limit2;
                        break;
                    case CharacterJointProperty.Swing1Limit_Limit:
                        SoftJointLimit swing1Limit3 = charJoint.swing1Limit;
                        swing1Limit3.limit = _valueVar.GetValue(_floatValue);
                        charJoint.swing1Limit = swing1Limit3;
                        break;
                    case CharacterJointProperty.Swing2Limit_Bounciness:
                        SoftJointLimit swing2Limit1 = charJoint.swing2Limit;
                        swing2Limit1.bounciness = _valueVar.GetValue(_floatValue);
                        charJoint.swing2Limit = swing2Limit1;
                        break;
                    case CharacterJointProperty.Swing2Limit_ContactDistance:
                        SoftJointLimit swing2Limit2 = charJoint.swing2Limit;
                        swing2Limit2.contactDistance = _valueVar.GetValue(_floatValue);
                        charJoint.swing2Limit = swing2Limit2;
                        break;
                    case CharacterJointProperty.Swing2Limit_Limit:
                        SoftJointLimit swing2Limit3 = charJoint.swing2Limit;
                        swing2Limit3.limit = _valueVar.GetValue(_floatValue);
                        charJoint.swing2Limit = swing2Limit3;
                        break;
                    case CharacterJointProperty.SwingAxis:
                        // Writes a Vector3 straight from the shared vector field.
                        charJoint.swingAxis = _valueVar.GetValue(_vector3Value);
                        break;
                    case CharacterJointProperty.SwingLimitSpring_Damper:
                        // SoftJointLimitSpring is also a struct and needs the same copy and
                        // write-back. Only damper or spring changes, and the other field keeps its
                        // current value.
                        SoftJointLimitSpring swingLimitSpring1 = charJoint.swingLimitSpring;
                        swingLimitSpring1.damper = _valueVar.GetValue(_floatValue);
                        charJoint.swingLimitSpring = swingLimitSpring1;
                        break;
                    case CharacterJointProperty.SwingLimitSpring_Spring:
                        SoftJointLimitSpring swingLimitSpring2 = charJoint.swingLimitSpring;
                        swingLimitSpring2.spring = _valueVar.GetValue(_floatValue);
                        charJoint.swingLimitSpring = swingLimitSpring2;
                        break;
                    case CharacterJointProperty.TwistLimitSpring_Damper:
                        SoftJointLimitSpring twistLimitSpring1 = charJoint.twistLimitSpring;
                        twistLimitSpring1.damper = _valueVar.GetValue(_floatValue);
                        charJoint.twistLimitSpring = twistLimitSpring1;
                        break;
                    case CharacterJointProperty.TwistLimitSpring_Spring:
                        SoftJointLimitSpring twistLimitSpring2 = charJoint.twistLimitSpring;
                        twistLimitSpring2.spring = _valueVar.GetValue(_floatValue);
                        charJoint.twistLimitSpring = twistLimitSpring2;
                        break;
                }
            }
            else if (target is HingeJoint)
            {
                // The HingeJoint branch reads only _hingeProperty.
                var hingeJoint = target as HingeJoint;

                // The first nine cases mirror the common settings of every joint type.
                switch( _hingeProperty )
				{
                    case HingeJointProperty.Anchor:
                        hingeJoint.anchor = _valueVar.GetValue(_vector3Value);
                        break;
                    case HingeJointProperty.AutoConfigureConnectedAnchor:
                        hingeJoint.autoConfigureConnectedAnchor = _valueVar.GetValue(_boolValue);
                        break;
                    case HingeJointProperty.Axis:
                        hingeJoint.axis = _valueVar.GetValue(_vector3Value);
                        break;
                    case HingeJointProperty.BreakForce:
                        hingeJoint.breakForce = _valueVar.GetValue(_floatValue);
                        break;
                    case HingeJointProperty.BreakTorque:
                        hingeJoint.breakTorque = _valueVar.GetValue(_floatValue);
                        break;
                    case HingeJointProperty.ConnectedAnchor:
                        hingeJoint.connectedAnchor = _valueVar.GetValue(_vector3Value);
                        break;
                    case HingeJointProperty.ConnectedBody:
                        // Same Rigidbody lookup as the other branches. A result that is not a
                        // Rigidbody detaches the hinge to the world.
                        hingeJoint.connectedBody = _valueVar.GetValueAsComponent(_rigidbodyValue, typeof(Rigidbody)) as Rigidbody;
                        break;
                    case HingeJointProperty.EnableCollision:
                        hingeJoint.enableCollision = _valueVar.GetValue(_boolValue);
                        break;
                    case HingeJointProperty.EnablePreprocessing:
                        hingeJoint.enablePreprocessing = _valueVar.GetValue(_boolValue);
                        break;
                    case HingeJointProperty.Limits_BounceMinVelocity:
                        // JointLimits is a struct and is written back whole. For example, with min
                        // -30 and max 30, writing 45 to Limits_Max gives min -30 and max 45. The
                        // limits take effect only while useLimits is true.
                        JointLimits limits3 = hingeJoint.limits;
                        limits3.bounceMinVelocity = _valueVar.GetValue(_floatValue);
                        hingeJoint.limits = limits3;
                        break;
                    case HingeJointProperty.Limits_Bounciness:
                        JointLimits limits4 = hingeJoint.limits;
                        limits4.bounciness = _valueVar.GetValue(_floatValue);
                        hingeJoint.limits = limits4;
                        break;
                    case HingeJointProperty.Limits_ContactDistance:
                        JointLimits limits5 = hingeJoint.limits;
                        limits5.contactDistance = _valueVar.GetValue(_floatValue);
                        hingeJoint.limits = limits5;
                        break;
                    case HingeJointProperty.Limits_Max:
                        JointLimits limits6 = hingeJoint.limits;
                        limits6.max = _valueVar.GetValue(_floatValue);
                        hingeJoint.limits = limits6;
                        break;
                    case HingeJointProperty.Limits_Min:
                        JointLimits limits7 = hingeJoint.limits;
                        limits7.min = _valueVar.GetValue(_floatValue);
                        hingeJoint.limits = limits7;
                        break;
                    case HingeJointProperty.Motor_Force:
                        // JointMotor is a struct, so force, freeSpin and targetVelocity are each
                        // changed on a copy and written back together.
                        JointMotor motor3 = hingeJoint.motor;
                        motor3.force = _valueVar.GetValue(_floatValue);
                        hingeJoint.motor = motor3;
                        break;
                    case HingeJointProperty.Motor_FreeSpin:
                        JointMotor motor4 = hingeJoint.motor;
                        // freeSpin is the one bool inside the motor struct, so this case reads the
                        // bool field rather than the float.
                        motor4.freeSpin = _valueVar.GetValue(_boolValue);
                        hingeJoint.motor = motor4;
                        break;
                    case HingeJointProperty.Motor_TargetVelocity:
                        JointMotor motor5 = hingeJoint.motor;
                        motor5.targetVelocity = _valueVar.GetValue(_floatValue);
                        hingeJoint.motor = motor5;
                        break;
                    case HingeJointProperty.Spring_Damper:
                        // JointSpring is handled the same way. Its values act only while useSpring
                        // is true, which is set through a separate case.
                        JointSpring spring1 = hingeJoint.spring;
                        spring1.damper = _valueVar.GetValue(_floatValue);
                        hingeJoint.spring = spring1;
                        break;
                    case HingeJointProperty.Spring_Spring:
                        JointSpring spring2 = hingeJoint.spring;
                        spring2.spring = _valueVar.GetValue(_floatValue);
                        hingeJoint.spring = spring2;
                        break;
                    case HingeJointProperty.Spring_TargetPosition:
                        JointSpring spring3 = hingeJoint.spring;
                        spring3.targetPosition = _valueVar.GetValue(_floatValue);
                        hingeJoint.spring = spring3;
                        break;
                    case HingeJointProperty.UseLimits:
                        // The three Use switches toggle whole features. They do not reset the
                        // struct values set through the other cases.
                        hingeJoint.useLimits = _valueVar.GetValue(_boolValue);
                        break;
                    case HingeJointProperty.UseMotor:
                        hingeJoint.useMotor = _valueVar.GetValue(_boolValue);
                        break;
                    case HingeJointProperty.UseSpring:
                        hingeJoint.useSpring = _valueVar.GetValue(_boolValue);
                        break;
                }
            }
            else if (target is SpringJoint)
            {
                // The SpringJoint branch reads only _springProperty.
                var springJoint = target as SpringJoint;

                switch( _springProperty )
				{
                    case SpringJointProperty.Anchor:
                        springJoint.anchor = _valueVar.GetValue(_vector3Value);
                        break;
                    case SpringJointProperty.AutoConfigureConnectedAnchor:
                        springJoint.autoConfigureConnectedAnchor = _valueVar.GetValue(_boolValue);
                        break;
                    case SpringJointProperty.Axis:
                        springJoint.axis = _valueVar.GetValue(_vector3Value);
                        break;
                    case SpringJointProperty.BreakForce:
                        springJoint.breakForce = _valueVar.GetValue(_floatValue);
                        break;
                    case SpringJointProperty.BreakTorque:
                        springJoint.breakTorque = _valueVar.GetValue(_floatValue);
                        break;
                    case SpringJointProperty.ConnectedAnchor:
                        springJoint.connectedAnchor = _valueVar.GetValue(_vector3Value);
                        break;
                    case SpringJointProperty.ConnectedBody:
                        // Same Rigidbody lookup as the other branches.
                        springJoint.connectedBody = _valueVar.GetValueAsComponent(_rigidbodyValue, typeof(Rigidbody)) as Rigidbody;
                        break;
                    case SpringJointProperty.EnableCollision:
                        springJoint.enableCollision = _valueVar.GetValue(_boolValue);
                        break;
                    case SpringJointProperty.EnablePreprocessing:
                        springJoint.enablePreprocessing = _valueVar.GetValue(_boolValue);
                        break;
                    case SpringJointProperty.Damper:
                        // Damper, the distances, spring and tolerance are plain floats on
                        // SpringJoint and need no struct copy.
                        springJoint.damper = _valueVar.GetValue(_floatValue);
                        break;
                    case SpringJointProperty.MaxDistance:
                        springJoint.maxDistance = _valueVar.GetValue(_floatValue);
                        break;
                    case SpringJointProperty.MinDistance:
                        springJoint.minDistance = _valueVar.GetValue(_floatValue);
                        break;
                    case SpringJointProperty.Spring:
                        springJoint.spring = _valueVar.GetValue(_floatValue);
                        break;
                    case SpringJointProperty.Tolerance:
                        springJoint.tolerance = _valueVar.GetValue(_floatValue);
                        break;
                }
            }
            else if (target is FixedJoint)
            {
                // The FixedJoint branch covers only the nine common settings, each a direct
                // assignment.
                var fixedJoint = target as FixedJoint;

                switch( _fixedProperty )
				{
                    case FixedJointProperty.Anchor:
                        fixedJoint.anchor = _valueVar.GetValue(_vector3Value);
                        break;
                    case FixedJointProperty.AutoConfigureConnectedAnchor:
                        fixedJoint.autoConfigureConnectedAnchor = _valueVar.GetValue(_boolValue);
                        break;
                    case FixedJointProperty.Axis:
                        fixedJoint.axis = _valueVar.GetValue(_vector3Value);
                        break;
                    case FixedJointProperty.BreakForce:
                        fixedJoint.breakForce = _valueVar.GetValue(_floatValue);
                        break;
                    case FixedJointProperty.BreakTorque:
                        fixedJoint.breakTorque = _valueVar.GetValue(_floatValue);
                        break;
                    case FixedJointProperty.ConnectedAnchor:
                        fixedJoint.connectedAnchor = _valueVar.GetValue(_vector3Value);
                        break;
                    case FixedJointProperty.ConnectedBody:
                        // Same Rigidbody lookup as the other branches.
                        fixedJoint.connectedBody = _valueVar.GetValueAsComponent(_rigidbodyValue, typeof(Rigidbody)) as Rigidbody;
                        break;
                    case FixedJointProperty.EnableCollision:
                        fixedJoint.enableCollision = _valueVar.GetValue(_boolValue);
                        break;
                    case FixedJointProperty.EnablePreprocessing:
                        fixedJoint.enablePreprocessing = _valueVar.GetValue(_boolValue);
                        break;
                }
            }
            else if (target is ConfigurableJoint)
            {
                // The ConfigurableJoint branch reads only _configProperty.
                var configJoint = target as ConfigurableJoint;

                // This switch declares drive, spring and limit once, in the first case that needs
                // each, and later cases reuse them. C# gives all sections of a switch one scope,
                // so those names are visible below. Every later case assigns the variable before
                // reading it.
                switch (_configProperty)
                {
                    case ConfigJointProperty.Anchor:
                        configJoint.anchor = _valueVar.GetValue(_vector3Value);
                        break;


                    case ConfigJointProperty.AutoConfigureConnectedAnchor:
                        configJoint.autoConfigureConnectedAnchor = _valueVar.GetValue(_boolValue);
                        break;


                    case ConfigJointProperty.Axis:
                        configJoint.axis = _valueVar.GetValue(_vector3Value);
                        break;


                    case ConfigJointProperty.BreakForce:
                        configJoint.breakForce = _valueVar.GetValue(_floatValue);
                        break;
                    

                    case ConfigJointProperty.BreakTorque:
                        configJoint.breakTorque = _valueVar.GetValue(_floatValue);
                        break;


                    case ConfigJointProperty.ConnectedAnchor:
                        configJoint.connectedAnchor = _valueVar.GetValue(_vector3Value);
                        break;
                    case ConfigJointProperty.ConnectedBody:
                        // Same Rigidbody lookup as the other branches.
                        configJoint.connectedBody = _valueVar.GetValueAsComponent(_rigidbodyValue, typeof(Rigidbody)) as Rigidbody;
                        break;
                    case ConfigJointProperty.EnableCollision:
                        configJoint.enableCollision = _valueVar.GetValue(_boolValue);
                        break;
                    case ConfigJointProperty.EnablePreprocessing:
                        configJoint.enablePreprocessing = _valueVar.GetValue(_boolValue);
                        break;
                    case ConfigJointProperty.AngularXDrive_MaximumForce:
                        // JointDrive is a struct. Reading the drive, changing one field and
                        // assigning it back keeps the other two fields as they were.
                        JointDrive drive = configJoint.angularXDrive;
                        drive.maximumForce = _valueVar.GetValue(_floatValue);
                        configJoint.angularXDrive = drive;
                        break;
                    case ConfigJointProperty.AngularXDrive_PositionDamper:
                        // Reuses the drive local declared in the case above. The assignment from
                        // the getter is what makes it valid here, because that earlier declaration
                        // never runs on this path.
                        drive = configJoint.angularXDrive;
                        drive.positionDamper = _valueVar.GetValue(_floatValue);
                        configJoint.angularXDrive = drive;
                        break;
                    case ConfigJointProperty.AngularXDrive_PositionSpring:
                        drive = configJoint.angularXDrive;
                        drive.positionSpring = _valueVar.GetValue(_floatValue);
                        configJoint.angularXDrive = drive;
                        break;
                    case ConfigJointProperty.AngularXLimitSpring_Damper:
                        // The first use of the shared SoftJointLimitSpring local, reused by the
                        // angular YZ and linear limit spring cases below.
                        SoftJointLimitSpring spring = configJoint.angularXLimitSpring;
                        spring.damper = _valueVar.GetValue(_floatValue);
                        configJoint.angularXLimitSpring = spring;
                        break;
                    case ConfigJointProperty.AngularXLimitSpring_Spring:
                        spring = configJoint.angularXLimitSpring;
                        spring.spring = _valueVar.GetValue(_floatValue);
                        configJoint.angularXLimitSpring = spring;
                        break;
                    case ConfigJointProperty.AngularXMotion:
                        configJoint.angularXMotion = (ConfigurableJointMotion) _valueVar.GetValue(_motionValue);
                        break;
                    case ConfigJointProperty.AngularYLimit_Bounciness:
                        // The first use of the shared SoftJointLimit local. The angular Z, high
                        // and low angular X and linear limit cases below reuse it, each reloading
                        // it from its own property first.
                        SoftJointLimit limit = configJoint.angularYLimit;
                        limit.bounciness = _valueVar.GetValue(_floatValue);
                        configJoint.angularYLimit = limit;
                        break;
                    case ConfigJointProperty.AngularYLimit_ContactDistance:
                        limit = configJoint.angularYLimit;
                        limit.contactDistance = _valueVar.GetValue(_floatValue);
                        configJoint.angularYLimit = limit;
                        break;
                    case ConfigJointProperty.AngularYLimit_Limit:
                        limit = configJoint.angularYLimit;
                        limit.limit = _valueVar.GetValue(_floatValue);
                        configJoint.angularYLimit = limit;
                        break;
                    case ConfigJointProperty.AngularYMotion:
                        // The motion value is read through _valueVar and cast to
                        // ConfigurableJointMotion before being assigned.
                        configJoint.angularYMotion = (ConfigurableJointMotion)_valueVar.GetValue(_motionValue);
                        break;
                    case ConfigJointProperty.AngularYZDrive_MaximumForce:
                        drive = configJoint.angularYZDrive;
                        drive.maximumForce = _valueVar.GetValue(_floatValue);
                        configJoint.angularYZDrive = drive;
                        break;
                    case ConfigJointProperty.AngularYZDrive_PositionDamper:
                        drive = configJoint.angularYZDrive;
                        drive.positionDamper = _valueVar.GetValue(_floatValue);
                        configJoint.angularYZDrive = drive;
                        break;
                    case ConfigJointProperty.AngularYZDrive_PositionSpring:
                        drive = configJoint.angularYZDrive;
                        drive.positionSpring = _valueVar.GetValue(_floatValue);
                        configJoint.angularYZDrive = drive;
                        break;
                    case ConfigJointProperty.AngularYZLimitSpring_Damper:
                        spring = configJoint.angularYZLimitSpring;
                        spring.damper = _valueVar.GetValue(_floatValue);
                        configJoint.angularYZLimitSpring = spring;
                        break;
                    case ConfigJointProperty.AngularYZLimitSpring_Spring:
                        spring = configJoint.angularYZLimitSpring;
                        spring.spring = _valueVar.GetValue(_floatValue);
                        configJoint.angularYZLimitSpring = spring;
                        break;
                    case ConfigJointProperty.AngularZLimit_Bounciness:
                        limit = configJoint.angularZLimit;
                        limit.bounciness = _valueVar.GetValue(_floatValue);
                        configJoint.angularZLimit = limit;
                        break;
                    case ConfigJointProperty.AngularZLimit_ContactDistance:
                        limit = configJoint.angularZLimit;
                        limit.contactDistance = _valueVar.GetValue(_floatValue);
                        configJoint.angularZLimit = limit;
                        break;
                    case ConfigJointProperty.AngularZLimit_Limit:
                        limit = configJoint.angularZLimit;
                        limit.limit = _valueVar.GetValue(_floatValue);
                        configJoint.angularZLimit = limit;
                        break;
                    case ConfigJointProperty.AngularZMotion:
                        configJoint.angularZMotion = (ConfigurableJointMotion)_valueVar.GetValue(_motionValue);
                        break;
                    case ConfigJointProperty.ConfiguredInWorldSpace:
                        // A plain bool property, assigned directly.
                        configJoint.configuredInWorldSpace = _valueVar.GetValue(_boolValue);
                        break;
                    case ConfigJointProperty.HighAngularXLimit_Bounciness:
                        limit = configJoint.highAngularXLimit;
                        limit.bounciness = _valueVar.GetValue(_floatValue);
                        configJoint.highAngularXLimit = limit;
                        break;
                    case ConfigJointProperty.HighAngularXLimit_ContactDistance:
                        limit = configJoint.highAngularXLimit;
                        limit.contactDistance = _valueVar.GetValue(_floatValue);
                        configJoint.highAngularXLimit = limit;
                        break;
                    case ConfigJointProperty.HighAngularXLimit_Limit:
                        limit = configJoint.highAngularXLimit;
                        limit.limit = _valueVar.GetValue(_floatValue);
                        configJoint.highAngularXLimit = limit;
                        break;
                    case ConfigJointProperty.LinearLimit_Bounciness:
                        // The linear limit uses the same SoftJointLimit struct as the angular
                        // limits, so the same local variable serves.
                        limit = configJoint.linearLimit;
                        limit.bounciness = _valueVar.GetValue(_floatValue);
                        configJoint.linearLimit = limit;
                        break;
                    case ConfigJointProperty.LinearLimit_ContactDistance:
                        limit = configJoint.linearLimit;
                        limit.contactDistance = _valueVar.GetValue(_floatValue);
                        configJoint.linearLimit = limit;
                        break;
                    case ConfigJointProperty.LinearLimit_Limit:
                        limit = configJoint.linearLimit;
                        limit.limit = _valueVar.GetValue(_floatValue);
                        configJoint.linearLimit = limit;
                        break;
                    case ConfigJointProperty.LinearLimitSpring_Damper:
                        // The linear limit spring uses the same struct and pattern as the angular
                        // limit springs above.
                        spring = configJoint.linearLimitSpring;
                        spring.damper = _valueVar.GetValue(_floatValue);
                        configJoint.linearLimitSpring = spring;
                        break;
                    case ConfigJointProperty.LinearLimitSpring_Spring:
                        spring = configJoint.linearLimitSpring;
                        spring.spring = _valueVar.GetValue(_floatValue);
                        configJoint.linearLimitSpring = spring;
                        break;
                    case ConfigJointProperty.LowAngularXLimit_Bounciness:
                        limit = configJoint.lowAngularXLimit;
                        limit.bounciness = _valueVar.GetValue(_floatValue);
                        configJoint.lowAngularXLimit = limit;
                        break;
                    case ConfigJointProperty.LowAngularXLimit_ContactDistance:
                        limit = configJoint.lowAngularXLimit;
                        limit.contactDistance = _valueVar.GetValue(_floatValue);
                        configJoint.lowAngularXLimit = limit;
                        break;
                    case ConfigJointProperty.LowAngularXLimit_Limit:
                        limit = configJoint.lowAngularXLimit;
                        limit.limit = _valueVar.GetValue(_floatValue);
                        configJoint.lowAngularXLimit = limit;
                        break;
                    case ConfigJointProperty.ProjectionAngle:
                        configJoint.projectionAngle = _valueVar.GetValue(_floatValue);
                        break;
                    case ConfigJointProperty.ProjectionDistance:
                        configJoint.projectionDistance = _valueVar.GetValue(_floatValue);
                        break;
                    case ConfigJointProperty.ProjectionMode:
                        // The projection mode is read through the typed enum field, then cast back
                        // to JointProjectionMode.
                        configJoint.projectionMode = (JointProjectionMode)_valueVar.GetValue(_jointProjectionModeValue);
                        break;
                    case ConfigJointProperty.RotationDriveMode:
                        // The rotation drive mode is cast back to RotationDriveMode in the same
                        // way.
                        configJoint.rotationDriveMode = (RotationDriveMode)_valueVar.GetValue(_rotationDriveModeValue);
                        break;
                    case ConfigJointProperty.SecondaryAxis:
                        // The secondary axis is written directly from the shared vector field,
                        // like the main axis.
                        configJoint.secondaryAxis = _valueVar.GetValue(_vector3Value);
                        break;
                    case ConfigJointProperty.SlerpDrive_MaximumForce:
                        // The slerp drive uses the same JointDrive copy and write-back as the
                        // angular and linear drives.
                        drive = configJoint.slerpDrive;
                        drive.maximumForce = _valueVar.GetValue(_floatValue);
                        configJoint.slerpDrive = drive;
                        break;
                    case ConfigJointProperty.SlerpDrive_PositionDamper:
                        drive = configJoint.slerpDrive;
                        drive.positionDamper = _valueVar.GetValue(_floatValue);
                        configJoint.slerpDrive = drive;
                        break;
                    case ConfigJointProperty.SlerpDrive_PositionSpring:
                        drive = configJoint.slerpDrive;
                        drive.positionSpring = _valueVar.GetValue(_floatValue);
                        configJoint.slerpDrive = drive;
                        break;
                    case ConfigJointProperty.SwapBodies:
                        // swapBodies is written from the shared bool field.
                        configJoint.swapBodies = _valueVar.GetValue(_boolValue);
                        break;
                    case ConfigJointProperty.TargetAngularVelocity:
                        // The three target vectors all come from the single vector field, so only
                        // the one selected is changed per run.
                        configJoint.targetAngularVelocity = _valueVar.GetValue(_vector3Value);
                        break;
                    case ConfigJointProperty.TargetPosition:
                        configJoint.targetPosition = _valueVar.GetValue(_vector3Value);
                        break;
                    case ConfigJointProperty.TargetRotation:
                        // The only case that reads the quaternion field.
                        configJoint.targetRotation = _valueVar.GetValue(_quaternionValue);
                        break;
                    case ConfigJointProperty.TargetVelocity:
                        configJoint.targetVelocity = _valueVar.GetValue(_vector3Value);
                        break;
                    case ConfigJointProperty.XDrive_MaximumForce:
                        // The X, Y and Z linear drives each reload the shared drive local from
                        // their own property before editing it.
                        drive = configJoint.xDrive;
                        drive.maximumForce = _valueVar.GetValue(_floatValue);
                        configJoint.xDrive = drive;
                        break;
                    case ConfigJointProperty.XDrive_PositionDamper:
                        drive = configJoint.xDrive;
                        drive.positionDamper = _valueVar.GetValue(_floatValue);
                        configJoint.xDrive = drive;
                        break;
                    case ConfigJointProperty.XDrive_PositionSpring:
                        drive = configJoint.xDrive;
                        drive.positionSpring = _valueVar.GetValue(_floatValue);
                        configJoint.xDrive = drive;
                        break;
                    case ConfigJointProperty.XMotion:
                        // The linear motion cases read the motion field, the same as the angular Y
                        // and Z motion cases.
                        configJoint.xMotion = (ConfigurableJointMotion)_valueVar.GetValue(_motionValue);
                        break;
                    case ConfigJointProperty.YDrive_MaximumForce:
                        drive = configJoint.yDrive;
                        drive.maximumForce = _valueVar.GetValue(_floatValue);
                        configJoint.yDrive = drive;
                        break;
                    case ConfigJointProperty.YDrive_PositionDamper:
                        drive = configJoint.yDrive;
                        drive.positionDamper = _valueVar.GetValue(_floatValue);
                        configJoint.yDrive = drive;
                        break;
                    case ConfigJointProperty.YDrive_PositionSpring:
                        drive = configJoint.yDrive;
                        drive.positionSpring = _valueVar.GetValue(_floatValue);
                        configJoint.yDrive = drive;
                        break;
                    case ConfigJointProperty.YMotion:
                        configJoint.yMotion = (ConfigurableJointMotion)_valueVar.GetValue(_motionValue);
                        break;
                    case ConfigJointProperty.ZDrive_MaximumForce:
                        drive = configJoint.zDrive;
                        drive.maximumForce = _valueVar.GetValue(_floatValue);
                        configJoint.zDrive = drive;
                        break;
                    case ConfigJointProperty.ZDrive_PositionDamper:
                        drive = configJoint.zDrive;
                        drive.positionDamper = _valueVar.GetValue(_floatValue);
                        configJoint.zDrive = drive;
                        break;
                    case ConfigJointProperty.ZDrive_PositionSpring:
                        drive = configJoint.zDrive;
                        drive.positionSpring = _valueVar.GetValue(_floatValue);
                        configJoint.zDrive = drive;
                        break;
                    case ConfigJointProperty.ZMotion:
                        // The last case. Any selector value below this that no case matches passes
                        // through the switch with no effect.
                        configJoint.zMotion = (ConfigurableJointMotion)_valueVar.GetValue(_motionValue);
                        break;
                }
            }
        }
    }
}
