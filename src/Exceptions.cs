/*
 * Defines exception types for tags and actions that are missing, disabled or mistyped, for
 * collection cursor states and for module start-up failures. Most keep the offending name in a
 * private field set by the constructor. They override ToString to put that name in a fixed English
 * message followed by the stack trace. None passes a message to the base Exception constructor, so
 * base.Message keeps the framework's default text. Only the missing-tag type also overrides
 * Message, and only the missing-action and module-init types expose their stored name through a
 * property.
 */
using System;

namespace Quaretix.InShop.Modules
{
    /// <summary>
    /// Raised when a tag name is not found; the template name is optional and affects only the
    /// Message text.
    /// </summary>
    public class EInShopModuleTagIsNotExists : Exception
    {
        string tagName;
        string templateName;

        public EInShopModuleTagIsNotExists(string tagName)
        {
            this.tagName = tagName;
        }

        public EInShopModuleTagIsNotExists(string tagName, string templateName)
        {
            this.tagName = tagName;
            this.templateName = templateName;
        }

        /// <summary>
        /// Builds on the base message. With a null or empty template name the template part is left
        /// out. For example, tag 'x' with template 'y' gives the base message, then ". Tag 'x'
        /// isn't exists in database!. Template: y".
        /// </summary>
        public override string Message
        {
            get
            {
                if (String.IsNullOrEmpty(templateName))
                    return String.Format("{0}. Tag '{1}' isn't exists in database!", base.Message, tagName);
                else
                    return String.Format("{0}. Tag '{1}' isn't exists in database!. Template: {2}", base.Message, tagName, templateName);
            }
        }

        /// <summary>
        /// Unlike Message, this text leaves out both the template name and base.Message, and shows
        /// only the tag name and stack trace.
        /// </summary>
        public override string ToString()
        {
            return String.Format(@"Tag '{0}' isn't exists in database!

{1}", tagName, base.StackTrace);
        }
    }

    public class EInShopModuleActionIsNotExists : Exception
    {
        string actionName;

        public EInShopModuleActionIsNotExists(string actionName)
        {
            this.actionName = actionName;
        }

        /// <summary>
        /// Lets a handler read which action was missing without parsing the ToString text.
        /// </summary>
        public string ActionName
        {
            get
            {
                return actionName;
            }
        }

        public override string ToString()
        {
            return String.Format(@"Action '{0}' isn't exists in database!

{1}", actionName, base.StackTrace);
        }
    }

    public class EInShopModuleTagIsDisabled : Exception
    {
        string tagName;

        public EInShopModuleTagIsDisabled(string tagName)
        {
            this.tagName = tagName;
        }

        public override string ToString()
        {
            // Stack trace is null until the exception is thrown, and String.Format prints null as
            // empty, so an unthrown instance ends with the blank line alone.
            return String.Format(@"'{0}' tag is disabled!

{1}", tagName, base.StackTrace);
        }
    }

    public class EInShopModuleActionIsDisabled : Exception
    {
        string actionName;

        public EInShopModuleActionIsDisabled(string actionName)
        {
            this.actionName = actionName;
        }

        public override string ToString()
        {
            return String.Format(@"'{0}' action is disabled!

{1}", actionName, base.StackTrace);
        }
    }

    public class EInShopModuleTagMissingRequiredParameter : Exception
    {
        string paramName;

        public EInShopModuleTagMissingRequiredParameter(string parameterName)
        {
            paramName = parameterName;
        }

        public override string ToString()
        {
            return String.Format(@"Missing required parameter '{0}'!

{1}", paramName, base.StackTrace);
        }
    }

    public class EInShopModuleActionMissingRequiredParameter : Exception
    {
        string paramName;
        string actionName;

        public EInShopModuleActionMissingRequiredParameter(string parameterName)
        {
            paramName = parameterName;
        }

        /// <summary>
        /// The action comes first here and the parameter second; ToString swaps them back into the
        /// message order.
        /// </summary>
        public EInShopModuleActionMissingRequiredParameter(string action, string parameterName)
        {
            paramName = parameterName;
            actionName = action;
        }

        public override string ToString()
        {
            // The action prefix appears only when a non-empty action name was given through the
            // two-argument constructor; the one-argument form always gives the plain text.
            if (!String.IsNullOrEmpty(actionName))
                return String.Format(@"Action '{1}': Missing required parameter '{0}'!

{2}", paramName, actionName, base.StackTrace);
            else
                return String.Format(@"Missing required parameter '{0}'!

{1}", paramName, base.StackTrace);
        }
    }

    public class EInShopModuleActionParameterDataTypeMismatch : Exception
    {
        string actionName;
        string paramName;
        string paramType;
        string paramWrongType;

        /// <summary>
        /// The third argument is the declared type and the fourth the type actually received;
        /// ToString prints the received type first, as the source of the failed conversion.
        /// </summary>
        public EInShopModuleActionParameterDataTypeMismatch(string actionName, string parameterName, string parameterType, string parameterWrongType)
        {
            this.actionName = actionName;
            paramName = parameterName;
            paramType = parameterType;
            paramWrongType = parameterWrongType;
        }

        public override string ToString()
        {
            // Placeholder order differs from the argument order: parameter name, wrong type,
            // expected type, then action name.
            return String.Format(@"Parameter data type mismatch! Cannot implicitly convert parameter '{0}' data type '{1}' to '{2}' in action '{3}'.

{4}", paramName, paramWrongType, paramType, actionName, base.StackTrace);
        }
    }

    public class EInShopModuleTagParameterDataTypeMismatch : Exception
    {
        string tagName;
        string paramName;
        string paramType;
        string paramWrongType;

        public EInShopModuleTagParameterDataTypeMismatch(string tagName, string parameterName, string parameterType, string parameterWrongType)
        {
            this.tagName = tagName;
            paramName = parameterName;
            paramType = parameterType;
            paramWrongType = parameterWrongType;
        }

        public override string ToString()
        {
            return String.Format(@"Parameter data type mismatch! Cannot implicitly convert parameter '{0}' data type '{1}' to '{2}' in tag '{3}'.

{4}", paramName, paramWrongType, paramType, tagName, base.StackTrace);
        }
    }

    public class EInShopModuleInitializationError : Exception
    {
        public override string ToString()
        {
            // Same layout as the named types: text, a CR LF pair twice, then the stack trace.
            return "Error occured in initialization module!" + "\r\n\r\n" + base.StackTrace;
        }
    }


    /// <summary>
    /// Only the message text differs between this type and the beginning-of-collection, empty and
    /// null types that follow.
    /// </summary>
    public class EInShopCollectionEof : Exception
    {
        public override string ToString()
        {
            return "Collection cursor is on the end!" + "\r\n\r\n" + base.StackTrace;
        }
    }


    public class EInShopCollectionBof : Exception
    {
        public override string ToString()
        {
            return "Collection cursor is on the first item!" + "\r\n\r\n" + base.StackTrace;
        }
    }

    public class EInShopEmptyCollection : Exception
    {
        public override string ToString()
        {
            return "Collection is empty!" + "\r\n\r\n" + base.StackTrace;
        }
    }

    public class EInShopNullCollection : Exception
    {
        public override string ToString()
        {
            // Joined with a colon and space instead of the blank line the other types use.
            return "Collection is null: " + base.StackTrace;
        }

    }


    public class EInShopModuleInitError : Exception
    {
        string moduleFileName;
        public string ModuleFileName
        {
            get
            {
                return moduleFileName;
            }
        }

        /// <summary>
        /// The file name is kept so a handler can report which external module failed, through
        /// ModuleFileName.
        /// </summary>
        public EInShopModuleInitError(string moduleFileName)
        {
            this.moduleFileName = moduleFileName;
        }
        
        public override string ToString()
        {
            return String.Format(@"Unable to initiliza external module '{0}'!

{1}", moduleFileName, base.StackTrace);
        }
    }

    /// <summary>
    /// The accepted types appear only in the message text; nothing in this class checks a
    /// parameter's type.
    /// </summary>
    public class EInShopAdvancedTagWrongParamTypeException : Exception
    {
        public override string ToString()
        {
            return @"Unsupported parameter type!

Only this types are allowed:
System.String
System.Int16
System.Int32
System.Int64
System.Boolean
System.Single
System.Double
System.DateTime

" + base.StackTrace;
        }
    }

    /// <summary>
    /// Thrown by the DefaultValue setters of action and tag parameters, which accept the types
    /// listed by the base class.
    /// </summary>
    public class EInShopModuleWrongParamTypeException : EInShopAdvancedTagWrongParamTypeException
    {
    }
}
