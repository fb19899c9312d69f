/*
 * Declares a drawable buffer contract with combinable flags, and a node in a circular doubly
 * linked polygon ring that can be checked, unlinked and relinked.
 */
using System;
using System.Drawing;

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
		private partial class PolygonNode{
			internal PolygonNode(Vec3 pos,PolygonNode prev,PolygonNode next){
				Link=-1;
				Position=pos;
				Prev=prev;
				Next=next;
			}
			internal bool AllSameR(){
				// Walks from Next around to this node, so the ring must be closed or the loop
				// never ends.
				for(PolygonNode node=Next;!node.Equals(this);node=node.Next){
					if(node.Group!=Group)
						return false;
				}
				return true;
			}
			/// <summary>
			/// Neighbours bypass this node, but its own Prev and Next stay set.
			/// </summary>
			internal void Remove(){
				Prev.Next=Next;
				Next.Prev=Prev;
			}
			internal void InsertAfter(PolygonNode node){
				Prev=node;
				// Must read node.Next before the next line overwrites it.
				Next=node.Next;
				node.Next=this;
				Next.Prev=this;
			}
			public override string ToString(){
				return "R:"+Group+", XYZ:"+Position.X+"/"+Position.Y+"/"+Position.Z+", Ger:"+Weight;
			}
		}
	}
}
