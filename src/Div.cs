using System;
using System.ComponentModel;
using System.Resources;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Microsoft.Web.Control {
    /// <summary>
    /// Server control that writes its parsed literal content inside a div, or bare when it has
    /// neither Name nor attributes; extra attributes set in markup reach Attributes through
    /// IAttributeAccessor.
    /// </summary>
    public class Div : System.Web.UI.Control, IAttributeAccessor {

        /// <summary>
        /// Created on first use by the Attributes getter; until then no attributes exist and Render
        /// takes the bare branch.
        /// </summary>
        System.Web.UI.AttributeCollection attrColl;
        String text, name, value="";

        public String Name{
            get{return name; }
            set{name = value;}
        }

        public String Value{
            get{return this.value; }
            set{this.value = value;}
        }


        public System.Web.UI.AttributeCollection Attributes {
            get {
                // Lazy creation means reading Attributes also creates an empty collection, which
                // still counts zero.
                if(Basecs.IsNull(attrColl)) attrColl = new System.Web.UI.AttributeCollection(new StateBag());
                return attrColl;
            }
        }

        string IAttributeAccessor.GetAttribute(string key) { return Attributes[key]; }
        void IAttributeAccessor.SetAttribute(string key, string value) { Attributes[key] = value;}
        protected override void AddParsedSubObject(object obj) {
            // Each literal overwrites text, so only the last parsed literal is written; other
            // child controls are never rendered, since Render does not call the base.
            if(obj is LiteralControl) text = ((LiteralControl) obj).Text;
            base.AddParsedSubObject(obj);
        }

        /// <summary>
        /// Any added attribute moves Render into the attribute branch, which always emits a div.
        /// </summary>
        public void Add(String key, String value) { Attributes.Add(key, value);}
        protected override void Render(HtmlTextWriter output) {

            if(Attributes.Count == 0){
                if(Basecs.NotNull(name)) text = "<div id=\"" + name + "\" name=\"" + name +"\">" + text + "</div>";
                output.Write(text);
            }
            else{
                // Name supplies both id and name. For example, Name "box", attribute class "x" and
                // text "hi" give <div id="box" name="box" class="x">hi</div>.
                output.Write("<div" + (Basecs.NotNull(name) ? " id=\"" + name + "\" name=\"" + name +"\"" : ""));
                // Writes each attribute as a leading space plus key="value" before the tag closes.
                Attributes.Render(output);
                output.Write(">"  + text + "</div>");
            }
        }
    }
}
