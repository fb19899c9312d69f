using System;
using System.Drawing;
using OLog;

namespace Genel{
	public static partial class Tools3D {
		public interface GLBuff{
			Tools3D.GLBuffFlags Flags{get;set;}
			Color Renk{get;set;}
			float LineWidth{get;set;}
			Vec3[] Points{get;}
			void CallGLVertex();
			Color LightCol(Color Seed,GLProperties GLProp);
			void GLColor3(Color Seed,GLProperties GLProp);
			void GLColor3(GLProperties GLProp);
			void ToGraphics(GLProperties GLProp);

			void CallGLVertexWireFrame();
		}
		[Flags]
		public enum GLBuffFlags:int{None=0,WireFrame=1,Bordered=2,NoLight=4};
		private partial class HXFCBYdMxjRbieAlkMl{
			internal HXFCBYdMxjRbieAlkMl(Vec3 pos,HXFCBYdMxjRbieAlkMl prev,HXFCBYdMxjRbieAlkMl next){
				yO8LeJlG00=-1;
				An8LnQ8jIY=pos;
				jP8LLQoc0j=prev;
				Po8LDEW7J0=next;
			}
			internal bool AllSameR(){
				for(HXFCBYdMxjRbieAlkMl node=Po8LDEW7J0;!node.Equals(this);node=node.Po8LDEW7J0){
					if(node.vgILPjhKLK!=vgILPjhKLK)
						return false;
				}
				return true;
			}
			internal void Remove(){
				jP8LLQoc0j.Po8LDEW7J0=Po8LDEW7J0;
				Po8LDEW7J0.jP8LLQoc0j=jP8LLQoc0j;
			}
			internal void InsertAfter(HXFCBYdMxjRbieAlkMl node){
				jP8LLQoc0j=node;
				Po8LDEW7J0=node.Po8LDEW7J0;
				node.Po8LDEW7J0=this;
				Po8LDEW7J0.jP8LLQoc0j=this;
			}
			public override string ToString(){
				return "R:"+vgILPjhKLK+", XYZ:"+An8LnQ8jIY.X+"/"+An8LnQ8jIY.Y+"/"+An8LnQ8jIY.Z+", Ger:"+jMNLEdDxP6;
			}
		}
	}
}
