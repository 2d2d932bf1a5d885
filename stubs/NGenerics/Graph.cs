// Stand-in for NGenerics.DataStructures.General.Graph<T> and its vertices and edges: a directed or
// undirected graph with cycle detection, the members VelvoRia calls.
using System;
using System.Collections.Generic;

namespace NGenerics.DataStructures.General
{
    [Serializable]
    public class Vertex<T>
    {
        private readonly List<Edge<T>> edges = new List<Edge<T>>();

        public Vertex(T data)
        {
            Data = data;
        }

        public T Data { get; set; }

        /// <summary>Edges that touch this vertex (leaving or arriving).</summary>
        public IList<Edge<T>> IncidentEdges
        {
            get { return edges; }
        }

        public override string ToString()
        {
            return Convert.ToString(Data);
        }
    }

    [Serializable]
    public class Edge<T>
    {
        public Edge(Vertex<T> fromVertex, Vertex<T> toVertex, bool isDirected)
        {
            FromVertex = fromVertex;
            ToVertex = toVertex;
            IsDirected = isDirected;
        }

        public Vertex<T> FromVertex { get; private set; }
        public Vertex<T> ToVertex { get; private set; }
        public bool IsDirected { get; private set; }
    }

    [Serializable]
    public class Graph<T>
    {
        private readonly List<Vertex<T>> vertices = new List<Vertex<T>>();
        private readonly List<Edge<T>> edges = new List<Edge<T>>();

        public Graph(bool isDirected)
        {
            IsDirected = isDirected;
        }

        public bool IsDirected { get; private set; }

        public ICollection<Vertex<T>> Vertices
        {
            get { return vertices.AsReadOnly(); }
        }

        public ICollection<Edge<T>> Edges
        {
            get { return edges.AsReadOnly(); }
        }

        public Vertex<T> AddVertex(T data)
        {
            Vertex<T> vertex = new Vertex<T>(data);
            vertices.Add(vertex);
            return vertex;
        }

        /// <summary>The first vertex holding <paramref name="data"/>, or null.</summary>
        public Vertex<T> GetVertex(T data)
        {
            return vertices.Find(v => EqualityComparer<T>.Default.Equals(v.Data, data));
        }

        public Edge<T> AddEdge(Vertex<T> from, Vertex<T> to)
        {
            if (from == null) throw new ArgumentNullException("from");
            if (to == null) throw new ArgumentNullException("to");
            if (!vertices.Contains(from) || !vertices.Contains(to))
                throw new ArgumentException("El vértice no pertenece al grafo.");
            Edge<T> edge = new Edge<T>(from, to, IsDirected);
            edges.Add(edge);
            from.IncidentEdges.Add(edge);
            if (to != from)
                to.IncidentEdges.Add(edge);
            return edge;
        }

        public bool ContainsEdge(Vertex<T> from, Vertex<T> to)
        {
            return edges.Exists(e => (e.FromVertex == from && e.ToVertex == to)
                || (!IsDirected && e.FromVertex == to && e.ToVertex == from));
        }

        /// <summary>True when the graph holds a cycle (depth-first search).</summary>
        public bool IsCyclic()
        {
            // 0 unvisited, 1 on the current path, 2 finished
            Dictionary<Vertex<T>, int> state = new Dictionary<Vertex<T>, int>();
            foreach (Vertex<T> v in vertices)
                state[v] = 0;
            foreach (Vertex<T> v in vertices)
            {
                if (state[v] == 0 && Visit(v, null, state))
                    return true;
            }
            return false;
        }

        private bool Visit(Vertex<T> vertex, Edge<T> arrivedBy, Dictionary<Vertex<T>, int> state)
        {
            state[vertex] = 1;
            foreach (Edge<T> edge in vertex.IncidentEdges)
            {
                if (edge == arrivedBy)
                    continue;
                Vertex<T> next;
                if (edge.FromVertex == vertex)
                    next = edge.ToVertex;
                else if (!IsDirected)
                    next = edge.FromVertex;
                else
                    continue;
                if (state[next] == 1)
                    return true;
                if (state[next] == 0 && Visit(next, edge, state))
                    return true;
            }
            state[vertex] = 2;
            return false;
        }
    }
}
