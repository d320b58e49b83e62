/*
 * Tree node whose Properties list holds child nodes of the same type; CeateStructure builds a node
 * from a subject object.
 */
using System.Collections.Generic;
using MileLio.Commons.ClassExplorerUtils;

namespace MileLio.Server.BL.Domain
{
    public class ClassHierarchyTreeNode
    {
        public List<ClassHierarchyTreeNode> Properties { get; set; }

        public ClassHierarchyTreeNode()
        {
            // Starts empty so children can be added without a null check.
            Properties = new List<ClassHierarchyTreeNode>();
        }

        /// <summary>
        /// subject must not be null, because its runtime type name is read.
        /// </summary>
        public static ClassHierarchyTreeNode CeateStructure(object subject)
        {
            ClassHierarchyTreeNode thisNode = new ClassHierarchyTreeNode();
            ExploradorClase exploradorSubject = new ExploradorClase(subject.GetType().FullName);

            return thisNode;
        }
    }
}
