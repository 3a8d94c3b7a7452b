/* Stand-in for the Recast navigation library ("NativeRecast"). A navigation mesh keeps the tiles of
 * convex polygons given to it, each polygon with its area, and the obstacles added to it; an
 * obstacle covers the polygons whose centre lies in its footprint, which then count as the null
 * area 0 until it is removed. A query answers paths with a plain A* search over the uncovered
 * polygons that share an edge: the path runs from the start through the middle of each shared edge
 * to the end. A polygon's flags are the bit of its area (1 << area), so include flags choose areas.
 * No voxelising, baking or straightening. */
#include <math.h>
#include <stdlib.h>
#include <string.h>
#include "natives.h"

typedef struct { float x, y, z; } Vec3;

typedef struct {
    int first, count; /* into NavMesh.indices */
    int area;
    int tile;
} Poly;

typedef struct {
    int ref;
    Vec3 pos;
    float radius, height; /* radius > 0: a cylinder; else the footprint points */
    int npts;
    Vec3 *pts; /* relative to pos */
} Obstacle;

typedef struct {
    Vec3 *verts; int nverts;
    int *indices; int nindices;
    Poly *polys; int npolys;
    int ntiles;
    Obstacle *obstacles; int nobstacles;
    int nextRef;
} NavMesh;

typedef struct {
    NavMesh *mesh;
    int includeFlags;
    Vec3 *points; int npoints;
    int *areas; /* of each segment */
    bool found;
} NavQuery;

static Vec3 vsub(Vec3 a, Vec3 b) { Vec3 r = { a.x - b.x, a.y - b.y, a.z - b.z }; return r; }
static float vdist(Vec3 a, Vec3 b) { Vec3 d = vsub(a, b); return sqrtf(d.x * d.x + d.y * d.y + d.z * d.z); }
static Vec3 vert(NavMesh *m, Poly *p, int i) { return m->verts[m->indices[p->first + (i % p->count)]]; }

static Vec3 centre(NavMesh *m, Poly *p)
{
    Vec3 c = { 0, 0, 0 };
    for (int i = 0; i < p->count; i++) {
        Vec3 v = vert(m, p, i);
        c.x += v.x; c.y += v.y; c.z += v.z;
    }
    c.x /= p->count; c.y /= p->count; c.z /= p->count;
    return c;
}

/* Whether (x, z) lies inside the polygon pts[0..n) seen from above, offset by off. */
static bool insideXZ(const Vec3 *pts, int n, Vec3 off, float x, float z)
{
    bool in = false;
    for (int i = 0, j = n - 1; i < n; j = i++) {
        float xi = pts[i].x + off.x, zi = pts[i].z + off.z, xj = pts[j].x + off.x, zj = pts[j].z + off.z;
        if ((zi > z) != (zj > z) && x < (xj - xi) * (z - zi) / (zj - zi) + xi)
            in = !in;
    }
    return in;
}

static bool covered(NavMesh *m, Poly *p)
{
    Vec3 c = centre(m, p);
    for (int i = 0; i < m->nobstacles; i++) {
        Obstacle *o = &m->obstacles[i];
        if (o->radius > 0) {
            float dx = c.x - o->pos.x, dz = c.z - o->pos.z;
            if (dx * dx + dz * dz <= o->radius * o->radius) return true;
        } else if (o->npts >= 3 && insideXZ(o->pts, o->npts, o->pos, c.x, c.z)) {
            return true;
        }
    }
    return false;
}

static int areaOf(NavMesh *m, Poly *p) { return covered(m, p) ? 0 : p->area; }

static bool passes(NavMesh *m, Poly *p, int includeFlags)
{
    int area = areaOf(m, p);
    return area != 0 && ((1 << area) & includeFlags) != 0;
}

/* The point of polygon p nearest to pos, and its distance. */
static float closestOnPoly(NavMesh *m, Poly *p, Vec3 pos, Vec3 *out)
{
    Vec3 pts[64] = { { 0, 0, 0 } };
    int n = p->count < 64 ? p->count : 64;
    Vec3 zero = { 0, 0, 0 };
    for (int i = 0; i < n; i++) pts[i] = vert(m, p, i);
    if (insideXZ(pts, n, zero, pos.x, pos.z)) {
        /* Height from the polygon's plane through its first three corners. */
        Vec3 a = vsub(pts[1], pts[0]), b = vsub(pts[2], pts[0]);
        Vec3 nrm = { a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x };
        float y = fabsf(nrm.y) > 1e-6f
            ? pts[0].y - (nrm.x * (pos.x - pts[0].x) + nrm.z * (pos.z - pts[0].z)) / nrm.y
            : centre(m, p).y;
        Vec3 r = { pos.x, y, pos.z };
        *out = r;
        return fabsf(pos.y - y);
    }
    float best = INFINITY;
    for (int i = 0; i < n; i++) {
        Vec3 a = pts[i], ab = vsub(pts[(i + 1) % n], a), ap = vsub(pos, a);
        float len = ab.x * ab.x + ab.y * ab.y + ab.z * ab.z;
        float t = len > 0 ? (ap.x * ab.x + ap.y * ab.y + ap.z * ab.z) / len : 0;
        t = t < 0 ? 0 : t > 1 ? 1 : t;
        Vec3 q = { a.x + ab.x * t, a.y + ab.y * t, a.z + ab.z * t };
        float d = vdist(pos, q);
        if (d < best) { best = d; *out = q; }
    }
    return best;
}

/* The passable polygon nearest to pos (-1: none), and the point on it. */
static int nearestPoly(NavMesh *m, Vec3 pos, int includeFlags, Vec3 *out, float *dist)
{
    int best = -1;
    float bestDist = INFINITY;
    for (int i = 0; i < m->npolys; i++) {
        Vec3 q;
        if (!passes(m, &m->polys[i], includeFlags)) continue;
        float d = closestOnPoly(m, &m->polys[i], pos, &q);
        if (d < bestDist) { bestDist = d; best = i; *out = q; }
    }
    if (dist) *dist = bestDist;
    return best;
}

static bool samePoint(Vec3 a, Vec3 b) { return vdist(a, b) < 1e-3f; }

/* Whether polygons a and b share an edge; mid gets its middle. */
static bool sharedEdge(NavMesh *m, Poly *a, Poly *b, Vec3 *mid)
{
    for (int i = 0; i < a->count; i++) {
        Vec3 a0 = vert(m, a, i), a1 = vert(m, a, i + 1);
        for (int j = 0; j < b->count; j++) {
            Vec3 b0 = vert(m, b, j), b1 = vert(m, b, j + 1);
            if ((samePoint(a0, b0) && samePoint(a1, b1)) || (samePoint(a0, b1) && samePoint(a1, b0))) {
                Vec3 r = { (a0.x + a1.x) / 2, (a0.y + a1.y) / 2, (a0.z + a1.z) / 2 };
                *mid = r;
                return true;
            }
        }
    }
    return false;
}

/* ---- NavMeshComponent ---- */

EXPORT void *NavMeshComponent_Construct(void) { return calloc(1, sizeof(NavMesh)); }

EXPORT void NavMeshComponent_Destruct(void *self)
{
    NavMesh *m = self;
    for (int i = 0; i < m->nobstacles; i++) free(m->obstacles[i].pts);
    free(m->verts); free(m->indices); free(m->polys); free(m->obstacles);
    free(m);
}

/* Adds a tile: verts as x, y, z triples; each polygon as counts[i] indices into this tile's verts. */
EXPORT int NavMeshComponent_AddTile(void *self, const float *verts, int nverts, const int *indices,
                                    const int *counts, const int *areas, int npolys)
{
    NavMesh *m = self;
    int base = m->nverts, nidx = 0;
    for (int i = 0; i < npolys; i++) nidx += counts[i];
    m->verts = realloc(m->verts, sizeof(Vec3) * (m->nverts + nverts));
    memcpy(m->verts + m->nverts, verts, sizeof(Vec3) * nverts);
    m->nverts += nverts;
    m->indices = realloc(m->indices, sizeof(int) * (m->nindices + nidx));
    m->polys = realloc(m->polys, sizeof(Poly) * (m->npolys + npolys));
    for (int i = 0, k = 0; i < npolys; i++) {
        Poly *p = &m->polys[m->npolys++];
        p->first = m->nindices;
        p->count = counts[i];
        p->area = areas[i];
        p->tile = m->ntiles;
        for (int j = 0; j < counts[i]; j++) m->indices[m->nindices++] = base + indices[k++];
    }
    return m->ntiles++;
}

static int addObstacle(NavMesh *m, const float *pos, float radius, const float *pts, int npts, float height)
{
    m->obstacles = realloc(m->obstacles, sizeof(Obstacle) * (m->nobstacles + 1));
    Obstacle *o = &m->obstacles[m->nobstacles++];
    o->ref = ++m->nextRef;
    o->pos.x = pos[0]; o->pos.y = pos[1]; o->pos.z = pos[2];
    o->radius = radius;
    o->height = height;
    o->npts = npts;
    o->pts = npts > 0 ? malloc(sizeof(Vec3) * npts) : NULL;
    if (npts > 0) memcpy(o->pts, pts, sizeof(Vec3) * npts);
    return o->ref;
}

EXPORT int NavMeshComponent_AddCylinderObstacle(void *self, const float *pos, float radius, float height)
{
    return addObstacle(self, pos, radius, NULL, 0, height);
}

/* A footprint of npts points around pos (x, y, z triples relative to pos). */
EXPORT int NavMeshComponent_AddObstacle(void *self, const float *pos, const float *pts, int npts, float height)
{
    return addObstacle(self, pos, 0, pts, npts, height);
}

/* Removes the obstacle ref; an unknown ref (0 included) removes nothing. */
EXPORT void NavMeshComponent_RemoveObstacle(void *self, int ref)
{
    NavMesh *m = self;
    for (int i = 0; i < m->nobstacles; i++) {
        if (m->obstacles[i].ref != ref) continue;
        free(m->obstacles[i].pts);
        m->obstacles[i] = m->obstacles[--m->nobstacles];
        return;
    }
}

/* The nearest point on an uncovered polygon within maxDist (negative: any distance). */
EXPORT bool NavMeshComponent_SnapToNavMesh(void *self, const float *pos, float maxDist, float *ret)
{
    Vec3 p = { pos[0], pos[1], pos[2] }, q;
    float d;
    if (nearestPoly(self, p, -1, &q, &d) < 0 || (maxDist >= 0 && d > maxDist)) return false;
    ret[0] = q.x; ret[1] = q.y; ret[2] = q.z;
    return true;
}

/* The uncovered polygons as triangles (fans), three corners each; ret NULL: only the count. */
EXPORT int NavMeshComponent_GetTriangles(void *self, float *ret)
{
    NavMesh *m = self;
    int n = 0;
    for (int i = 0; i < m->npolys; i++) {
        Poly *p = &m->polys[i];
        if (areaOf(m, p) == 0) continue;
        for (int t = 1; t + 1 < p->count; t++, n++) {
            if (!ret) continue;
            Vec3 tri[3] = { vert(m, p, 0), vert(m, p, t), vert(m, p, t + 1) };
            memcpy(ret + n * 9, tri, sizeof tri);
        }
    }
    return n;
}

/* ---- NavQuery ---- */

EXPORT void *NavQuery_Construct(void *navMesh)
{
    NavQuery *q = calloc(1, sizeof(NavQuery));
    q->mesh = navMesh;
    q->includeFlags = -1;
    return q;
}

EXPORT void NavQuery_Destruct(void *self)
{
    NavQuery *q = self;
    free(q->points); free(q->areas); free(q);
}

EXPORT void NavQuery_SetIncludeFlags(void *self, int flags) { ((NavQuery *)self)->includeFlags = flags; }

EXPORT bool NavQuery_ComputePath(void *self, const float *start, const float *end, int maxPoints)
{
    NavQuery *q = self;
    NavMesh *m = q->mesh;
    Vec3 s = { start[0], start[1], start[2] }, e = { end[0], end[1], end[2] }, sp, ep;
    q->npoints = 0;
    q->found = false;
    int from = nearestPoly(m, s, q->includeFlags, &sp, NULL);
    int to = nearestPoly(m, e, q->includeFlags, &ep, NULL);
    if (from < 0 || to < 0 || maxPoints <= 0) return false;

    int n = m->npolys;
    float *g = malloc(sizeof(float) * n);
    int *parent = malloc(sizeof(int) * n);
    char *state = calloc(n, 1); /* 0 unseen, 1 open, 2 closed */
    Vec3 *c = malloc(sizeof(Vec3) * n);
    for (int i = 0; i < n; i++) c[i] = centre(m, &m->polys[i]);
    g[from] = 0; parent[from] = -1; state[from] = 1;
    for (;;) {
        int cur = -1;
        float best = INFINITY;
        for (int i = 0; i < n; i++)
            if (state[i] == 1 && g[i] + vdist(c[i], ep) < best) { best = g[i] + vdist(c[i], ep); cur = i; }
        if (cur < 0 || cur == to) break;
        state[cur] = 2;
        for (int i = 0; i < n; i++) {
            Vec3 mid;
            if (state[i] == 2 || !passes(m, &m->polys[i], q->includeFlags)) continue;
            if (!sharedEdge(m, &m->polys[cur], &m->polys[i], &mid)) continue;
            float cost = g[cur] + vdist(c[cur], c[i]);
            if (state[i] == 0 || cost < g[i]) { g[i] = cost; parent[i] = cur; state[i] = 1; }
        }
    }
    if (state[to] != 0) {
        int count = 0;
        for (int i = to; i >= 0; i = parent[i]) count++;
        int *polys = malloc(sizeof(int) * count);
        for (int i = to, k = count - 1; i >= 0; i = parent[i]) polys[k--] = i;
        free(q->points); free(q->areas);
        q->points = malloc(sizeof(Vec3) * (count + 1));
        q->areas = malloc(sizeof(int) * count);
        q->points[0] = sp;
        for (int k = 0; k < count; k++) {
            q->areas[k] = areaOf(m, &m->polys[polys[k]]);
            if (k + 1 < count) sharedEdge(m, &m->polys[polys[k]], &m->polys[polys[k + 1]], &q->points[k + 1]);
        }
        q->points[count] = ep;
        q->npoints = count + 1 < maxPoints ? count + 1 : maxPoints;
        q->found = true;
        free(polys);
    }
    free(g); free(parent); free(state); free(c);
    return q->found;
}

EXPORT int NavQuery_GetPathPointCount(void *self) { return ((NavQuery *)self)->npoints; }

EXPORT void NavQuery_GetPathPoint(void *self, int i, float *ret)
{
    NavQuery *q = self;
    if (i < 0 || i >= q->npoints) return;
    ret[0] = q->points[i].x; ret[1] = q->points[i].y; ret[2] = q->points[i].z;
}

EXPORT int NavQuery_GetPathSegmentArea(void *self, int i)
{
    NavQuery *q = self;
    return i >= 0 && i + 1 < q->npoints ? q->areas[i] : -1;
}

EXPORT float NavQuery_GetPathLength(void *self)
{
    NavQuery *q = self;
    float len = 0;
    for (int i = 0; i + 1 < q->npoints; i++) len += vdist(q->points[i], q->points[i + 1]);
    return len;
}

EXPORT bool NavQuery_GetPathFound(void *self) { return ((NavQuery *)self)->found; }
