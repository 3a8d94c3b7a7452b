/* Stand-in for the PhysX bindings ("NativePhysX"): the physics, its scenes, materials, rigid actors
   with their shapes, and joints keep the values given to them, and queries are answered from the
   shapes where they were put (spheres, capsules along local X, boxes, and compounds of these). A step moves nothing: it reports the trigger
   and contact pairs whose shapes overlap, and breaks each joint whose body was given, during the
   step, a force or torque above the joint's break force. */
#include <stdlib.h>
#include <string.h>
#include <math.h>
#include <float.h>
#include <stdio.h>
#include "natives.h"

typedef struct { float x, y, z; } V3;
typedef struct { float x, y, z, w; } Q4;
/* The engine's Transform: translation, rotation, scale. */
typedef struct { V3 t; Q4 r; V3 s; } Xform;

static V3 v3(float x, float y, float z) { V3 v = { x, y, z }; return v; }
static V3 add(V3 a, V3 b) { return v3(a.x + b.x, a.y + b.y, a.z + b.z); }
static V3 sub(V3 a, V3 b) { return v3(a.x - b.x, a.y - b.y, a.z - b.z); }
static V3 mul(V3 a, float f) { return v3(a.x * f, a.y * f, a.z * f); }
static float dot(V3 a, V3 b) { return a.x * b.x + a.y * b.y + a.z * b.z; }
static V3 cross(V3 a, V3 b) { return v3(a.y * b.z - a.z * b.y, a.z * b.x - a.x * b.z, a.x * b.y - a.y * b.x); }
static float len(V3 a) { return sqrtf(dot(a, a)); }
static V3 unit(V3 a, V3 fallback)
{
    float m = fmaxf(fabsf(a.x), fmaxf(fabsf(a.y), fabsf(a.z)));
    if (m < 1e-12f)
        return fallback;
    a = mul(a, 1 / m); /* scaled first, so that a huge vector's length does not overflow */
    return mul(a, 1 / len(a));
}
static float clampf(float v, float lo, float hi) { return v < lo ? lo : v > hi ? hi : v; }

static V3 rotate(Q4 q, V3 v)
{
    if (q.x == 0 && q.y == 0 && q.z == 0 && q.w == 0)
        return v; /* an unset rotation counts as none */
    V3 u = v3(q.x, q.y, q.z);
    V3 t = mul(cross(u, v), 2);
    return add(add(v, mul(t, q.w)), cross(u, t));
}

/* ---- objects ---- */

enum Kind { K_PHYSICS = 1, K_SCENE, K_MATERIAL, K_ACTOR, K_JOINT };
enum Geom { G_NONE, G_SPHERE, G_BOX, G_CAPSULE };
enum Touch { T_ENTER = 0, T_EXIT = 1, T_STAY = 2 };
enum Motion { M_STATIC = 0, M_DYNAMIC = 1 };
enum ForceMode { F_FORCE, F_IMPULSE, F_VELOCITY_CHANGE, F_ACCELERATION };
enum JointType { J_NONE, J_FIXED, J_HINGE, J_LIMITED_HINGE, J_D6 };

typedef void (*ErrorCallback)(int flags, const char *message, const char *file, int line);
typedef void (*TouchCallback)(void *self, void *other, int type);

typedef struct Actor Actor;
typedef struct Scene Scene;

typedef struct { Actor *self, *other; int type; } Event;
typedef struct { Event *a; int n, cap; } Events;
typedef struct { Actor *a, *b; bool trigger; } Pair;

static void push_event(Events *l, Actor *self, Actor *other, int type)
{
    if (l->n == l->cap) {
        l->cap = l->cap ? l->cap * 2 : 8;
        l->a = realloc(l->a, sizeof(Event) * l->cap);
    }
    Event e = { self, other, type };
    l->a[l->n++] = e;
}

typedef struct {
    int kind;
    float toleranceLength, toleranceSpeed;
    ErrorCallback onError;
    char filters[16][128];
    int filterCount;
    struct { int id; float color[4]; } materials[64];
    int materialCount;
} Physics;

struct Scene {
    int kind;
    bool created;
    V3 gravity;
    uint32_t flags;
    Actor **actors;
    int actorCount, actorCap;
    uint16_t collides[16]; /* bit j of collides[i]: layers i and j collide */
    Pair *pairs;           /* the pairs touching after the last step */
    int pairCount, pairCap;
    Events triggers, contacts;
    void *breaks[256];
    int breakCount;
};

typedef struct {
    int kind;
    bool created;
    float frictionStatic, frictionDynamic, restitution;
} Material;

struct Actor {
    int kind;
    Scene *scene;
    bool hasActor, simulate, gravity, ccd, trigger, massOverride;
    int motion, layer;
    float density, mass, linearDamping, angularDamping, contactOffset;
    Xform pose;
    V3 linearVelocity, angularVelocity;
    V3 force, impulse, torque, angularImpulse; /* given since the last step */
    int geom;
    float radius, halfHeight;
    V3 halfExtents;
    bool hasShape;
    V3 center;
    Actor **compound;
    int compoundCount;
    TouchCallback onTrigger, onContact;
    Events triggers, contacts;
};

typedef struct { float stiffness, damping, restitution, contactDistance; bool softConstraint; } ConstraintData;
typedef struct { ConstraintData common; float limit; int xMotion, yMotion, zMotion; } LinearData;
typedef struct { ConstraintData common; float limit, swing1LimitDegrees, swing2LimitDegrees; int swing1Motion, swing2Motion; } ConeData;
typedef struct { ConstraintData common; float twistLimitDegrees; int twistMotion; } TwistData;

typedef struct {
    int kind, type;
    bool active, broken, enableCollision, disablePreprocessing;
    float linearBreak, angularBreak;
    Actor *body, *parent;
    V3 pivot, axis;
    Xform frame;
    float minLimit, maxLimit;
    LinearData linear;
    ConeData cone;
    TwistData twist;
} Joint;

static Joint **joints;
static int jointCount, jointCap;

/* ---- physics ---- */

EXPORT void *PhysicsComponent_Construct(float toleranceLength, float toleranceSpeed)
{
    Physics *p = calloc(1, sizeof(Physics));
    p->kind = K_PHYSICS;
    p->toleranceLength = toleranceLength;
    p->toleranceSpeed = toleranceSpeed;
    return p;
}

EXPORT void PhysicsComponent_Destruct(void *self) { free(self); }
EXPORT void PhysicsComponent_SetOnErrorCallback_private(Physics *p, ErrorCallback cb) { p->onError = cb; }

EXPORT void PhysicsComponent_AddErrorMessageFilter(Physics *p, const char *filter)
{
    if (p->filterCount < 16)
        snprintf(p->filters[p->filterCount++], 128, "%s", filter ? filter : "");
}

EXPORT void PhysicsComponent_ClearErrorMessageFilters(Physics *p) { p->filterCount = 0; }

EXPORT void PhysicsComponent_RegisterMaterial_private(Physics *p, int id, const float *color)
{
    int i = 0;
    while (i < p->materialCount && p->materials[i].id != id)
        i++;
    if (i == 64)
        return;
    if (i == p->materialCount)
        p->materialCount++;
    p->materials[i].id = id;
    memcpy(p->materials[i].color, color, sizeof(float) * 4);
}

EXPORT void PhysicsComponent_UnregisterMaterial_private(Physics *p, int id)
{
    for (int i = 0; i < p->materialCount; i++) {
        if (p->materials[i].id == id) {
            p->materials[i] = p->materials[--p->materialCount];
            return;
        }
    }
}

/* ---- materials ---- */

EXPORT void *PhysicsMaterialComponent_Construct(void)
{
    Material *m = calloc(1, sizeof(Material));
    m->kind = K_MATERIAL;
    m->frictionStatic = 0.5f;
    m->frictionDynamic = 0.5f;
    m->restitution = 0.1f;
    return m;
}

EXPORT void PhysicsMaterialComponent_CreateMaterial_private(Material *m) { m->created = true; }
EXPORT float PhysicsMaterialComponent_GetFrictionStatic(Material *m) { return m->frictionStatic; }
EXPORT void PhysicsMaterialComponent_SetFrictionStatic(Material *m, float v) { m->frictionStatic = v; }
EXPORT float PhysicsMaterialComponent_GetFrictionDynamic(Material *m) { return m->frictionDynamic; }
EXPORT void PhysicsMaterialComponent_SetFrictionDynamic(Material *m, float v) { m->frictionDynamic = v; }
EXPORT float PhysicsMaterialComponent_GetRestitution(Material *m) { return m->restitution; }
EXPORT void PhysicsMaterialComponent_SetRestitution(Material *m, float v) { m->restitution = v; }

/* ---- scenes ---- */

EXPORT void *PhysicsSceneComponent_Construct(void)
{
    Scene *s = calloc(1, sizeof(Scene));
    s->kind = K_SCENE;
    for (int i = 0; i < 16; i++)
        s->collides[i] = 0xFFFF;
    return s;
}

EXPORT void PhysicsSceneComponent_CreateScene(Scene *s, const V3 *gravity, uint32_t flags)
{
    s->created = true;
    s->gravity = *gravity;
    s->flags = flags;
}

static void scene_remove(Actor *a)
{
    Scene *s = a->scene;
    if (!s)
        return;
    for (int i = 0; i < s->actorCount; i++) {
        if (s->actors[i] == a) {
            s->actors[i] = s->actors[--s->actorCount];
            break;
        }
    }
    for (int i = 0; i < s->pairCount;) {
        if (s->pairs[i].a == a || s->pairs[i].b == a)
            s->pairs[i] = s->pairs[--s->pairCount];
        else
            i++;
    }
    Events *pending[2] = { &s->triggers, &s->contacts };
    for (int k = 0; k < 2; k++)
        for (int i = 0; i < pending[k]->n;) {
            if (pending[k]->a[i].self == a)
                pending[k]->a[i] = pending[k]->a[--pending[k]->n];
            else
                i++;
        }
    a->scene = NULL;
}

EXPORT void PhysicsSceneComponent_ResetCollisionsTable(Scene *s)
{
    for (int i = 0; i < 16; i++)
        s->collides[i] = 0xFFFF;
}

static void set_collides(Scene *s, uint32_t bitsA, uint32_t bitsB, bool on)
{
    for (int i = 0; i < 16; i++) {
        for (int j = 0; j < 16; j++) {
            if (!((bitsA >> i) & 1) || !((bitsB >> j) & 1))
                continue;
            if (on) {
                s->collides[i] |= (uint16_t)(1u << j);
                s->collides[j] |= (uint16_t)(1u << i);
            } else {
                s->collides[i] &= (uint16_t)~(1u << j);
                s->collides[j] &= (uint16_t)~(1u << i);
            }
        }
    }
}

EXPORT void PhysicsSceneComponent_EnableCollisionsUsingBitfield(Scene *s, uint32_t a, uint32_t b) { set_collides(s, a, b, true); }
EXPORT void PhysicsSceneComponent_DisableCollisionsUsingBitfield(Scene *s, uint32_t a, uint32_t b) { set_collides(s, a, b, false); }
EXPORT void PhysicsSceneComponent_EnableCollisionsBetween(Scene *s, int a, int b) { if (a >= 0 && a < 16 && b >= 0 && b < 16) set_collides(s, 1u << a, 1u << b, true); }
EXPORT void PhysicsSceneComponent_DisableCollisionsBetween(Scene *s, int a, int b) { if (a >= 0 && a < 16 && b >= 0 && b < 16) set_collides(s, 1u << a, 1u << b, false); }

/* ---- shapes placed in the world, and the distance between two of them ---- */

/* A round primitive is a segment a-b with a radius (a sphere when a == b); a box has a center,
   axes and half extents. */
typedef struct { bool box; V3 a, b; float r; V3 c, u[3], e; } Prim;

static int actor_prims(const Actor *a, Prim *out, int max)
{
    if (!a->hasActor || !a->hasShape || max <= 0)
        return 0;
    if (a->compoundCount > 0) {
        int n = 0;
        for (int i = 0; i < a->compoundCount; i++)
            if (a->compound[i] != a)
                n += actor_prims(a->compound[i], out + n, max - n);
        return n;
    }
    Prim p;
    memset(&p, 0, sizeof p);
    V3 c = add(a->pose.t, rotate(a->pose.r, a->center));
    switch (a->geom) {
    case G_SPHERE:
        p.a = p.b = c;
        p.r = a->radius;
        break;
    case G_CAPSULE: {
        V3 h = rotate(a->pose.r, v3(a->halfHeight, 0, 0));
        p.a = sub(c, h);
        p.b = add(c, h);
        p.r = a->radius;
        break;
    }
    case G_BOX:
        p.box = true;
        p.c = c;
        p.u[0] = rotate(a->pose.r, v3(1, 0, 0));
        p.u[1] = rotate(a->pose.r, v3(0, 1, 0));
        p.u[2] = rotate(a->pose.r, v3(0, 0, 1));
        p.e = a->halfExtents;
        break;
    default:
        return 0;
    }
    out[0] = p;
    return 1;
}

static void translate(Prim *p, V3 d)
{
    p->a = add(p->a, d);
    p->b = add(p->b, d);
    p->c = add(p->c, d);
}

/* Closest points c1 on p1-q1 and c2 on p2-q2. */
static void segments_closest(V3 p1, V3 q1, V3 p2, V3 q2, V3 *c1, V3 *c2)
{
    V3 d1 = sub(q1, p1), d2 = sub(q2, p2), r = sub(p1, p2);
    float a = dot(d1, d1), e = dot(d2, d2), f = dot(d2, r), s, t;
    if (a <= 1e-12f && e <= 1e-12f) {
        s = t = 0;
    } else if (a <= 1e-12f) {
        s = 0;
        t = clampf(f / e, 0, 1);
    } else {
        float c = dot(d1, r);
        if (e <= 1e-12f) {
            t = 0;
            s = clampf(-c / a, 0, 1);
        } else {
            float b = dot(d1, d2), denom = a * e - b * b;
            s = denom > 1e-12f ? clampf((b * f - c * e) / denom, 0, 1) : 0;
            t = (b * s + f) / e;
            if (t < 0) {
                t = 0;
                s = clampf(-c / a, 0, 1);
            } else if (t > 1) {
                t = 1;
                s = clampf((b - c) / a, 0, 1);
            }
        }
    }
    *c1 = add(p1, mul(d1, s));
    *c2 = add(p2, mul(d2, t));
}

/* Signed distance from p to the box (negative inside), the closest surface point and its normal. */
static float point_box(const Prim *b, V3 p, V3 *surface, V3 *normal)
{
    V3 d = sub(p, b->c), q = b->c;
    float l[3] = { dot(d, b->u[0]), dot(d, b->u[1]), dot(d, b->u[2]) };
    float e[3] = { b->e.x, b->e.y, b->e.z };
    bool inside = true;
    for (int i = 0; i < 3; i++) {
        if (fabsf(l[i]) > e[i])
            inside = false;
        q = add(q, mul(b->u[i], clampf(l[i], -e[i], e[i])));
    }
    if (!inside) {
        *surface = q;
        *normal = unit(sub(p, q), b->u[1]);
        return len(sub(p, q));
    }
    int k = 0;
    for (int i = 1; i < 3; i++)
        if (e[i] - fabsf(l[i]) < e[k] - fabsf(l[k]))
            k = i;
    *normal = mul(b->u[k], l[k] < 0 ? -1.0f : 1.0f);
    *surface = add(p, mul(*normal, e[k] - fabsf(l[k])));
    return -(e[k] - fabsf(l[k]));
}

/* Distance between a round primitive and a box; n points from the box to the round one. */
static float round_box(const Prim *r, const Prim *b, V3 *n, V3 *onBox, V3 *onSegment)
{
    float lo = 0, hi = 1;
    V3 s, dummy;
    for (int i = 0; i < 40; i++) {
        float m1 = lo + (hi - lo) / 3, m2 = hi - (hi - lo) / 3;
        float d1 = point_box(b, add(r->a, mul(sub(r->b, r->a), m1)), &s, &dummy);
        float d2 = point_box(b, add(r->a, mul(sub(r->b, r->a), m2)), &s, &dummy);
        if (d1 < d2)
            hi = m2;
        else
            lo = m1;
    }
    *onSegment = add(r->a, mul(sub(r->b, r->a), (lo + hi) / 2));
    return point_box(b, *onSegment, onBox, n) - r->r;
}

/* Separating-axis distance between two boxes (exact between faces, below the true distance at
   edges and corners); n points from b to a. */
static float box_box(const Prim *a, const Prim *b, V3 *n)
{
    V3 axes[15], t = sub(a->c, b->c);
    int count = 0;
    for (int i = 0; i < 3; i++) {
        axes[count++] = a->u[i];
        axes[count++] = b->u[i];
    }
    for (int i = 0; i < 3; i++)
        for (int j = 0; j < 3; j++) {
            V3 c = cross(a->u[i], b->u[j]);
            if (len(c) > 1e-4f)
                axes[count++] = unit(c, c);
        }
    float ea[3] = { a->e.x, a->e.y, a->e.z }, eb[3] = { b->e.x, b->e.y, b->e.z };
    float best = -FLT_MAX;
    for (int k = 0; k < count; k++) {
        V3 l = axes[k];
        float ra = 0, rb = 0, dist = dot(t, l);
        for (int i = 0; i < 3; i++) {
            ra += ea[i] * fabsf(dot(a->u[i], l));
            rb += eb[i] * fabsf(dot(b->u[i], l));
        }
        float sep = fabsf(dist) - ra - rb;
        if (sep > best) {
            best = sep;
            *n = dist < 0 ? mul(l, -1) : l;
        }
    }
    return best;
}

/* Distance between a and b (negative when they overlap), the normal from b towards a and the
   point of b's surface nearest to a. */
static float prim_dist(const Prim *a, const Prim *b, V3 *n, V3 *onB)
{
    if (!a->box && !b->box) {
        V3 ca, cb;
        segments_closest(a->a, a->b, b->a, b->b, &ca, &cb);
        *n = unit(sub(ca, cb), v3(0, 1, 0));
        *onB = add(cb, mul(*n, b->r));
        return len(sub(ca, cb)) - a->r - b->r;
    }
    V3 onA, onSegment;
    if (!a->box)
        return round_box(a, b, n, onB, &onSegment);
    if (!b->box) {
        float d = round_box(b, a, n, &onA, &onSegment);
        *onB = add(onSegment, mul(*n, b->r));
        *n = mul(*n, -1);
        return d;
    }
    float d = box_box(a, b, n);
    V3 dummy;
    point_box(b, a->c, onB, &dummy);
    return d;
}

static float actor_dist(const Prim *mover, const Actor *target, V3 *n, V3 *onB)
{
    Prim ps[16];
    int count = actor_prims(target, ps, 16);
    float best = FLT_MAX;
    for (int i = 0; i < count; i++) {
        V3 ni, pi;
        float d = prim_dist(mover, &ps[i], &ni, &pi);
        if (d < best) {
            best = d;
            *n = ni;
            *onB = pi;
        }
    }
    return best;
}

/* Moves mover along the unit direction dir until it touches target (conservative advancement). */
static bool sweep(Prim mover, V3 dir, float maxDist, const Actor *target, float *t, V3 *n, V3 *p)
{
    float s = 0;
    for (int i = 0; i < 64; i++) {
        Prim m = mover;
        translate(&m, mul(dir, s));
        float d = actor_dist(&m, target, n, p);
        if (d == FLT_MAX)
            return false;
        if (d <= 1e-4f) {
            *t = s;
            return true;
        }
        s += d;
        if (s > maxDist)
            return false;
    }
    return false;
}

static bool in_mask(const Actor *a, int mask) { return (mask >> (a->layer & 31)) & 1; }

static bool queryable(const Actor *a, const void *exclude) { return a != exclude && a->hasActor && a->hasShape && !a->trigger; }

typedef struct { float t; V3 point, normal; Actor *actor; } Hit;

static int cmp_hits(const void *x, const void *y)
{
    float a = ((const Hit *)x)->t, b = ((const Hit *)y)->t;
    return a < b ? -1 : a > b;
}

/* All hits of mover swept along dir (sorted, at most max); with max 1, the closest. */
static int sweep_all(Scene *s, Prim mover, V3 dir, float maxDist, int mask, bool useMask, const void *exclude, Hit *out, int max)
{
    if (max <= 0)
        return 0;
    Hit *hits = malloc(sizeof(Hit) * (size_t)(s->actorCount + 1));
    int n = 0;
    for (int i = 0; i < s->actorCount; i++) {
        Actor *a = s->actors[i];
        if (!queryable(a, exclude) || (useMask && !in_mask(a, mask)))
            continue;
        if (sweep(mover, dir, maxDist, a, &hits[n].t, &hits[n].normal, &hits[n].point)) {
            hits[n].actor = a;
            n++;
        }
    }
    qsort(hits, (size_t)n, sizeof(Hit), cmp_hits);
    if (n > max)
        n = max;
    memcpy(out, hits, sizeof(Hit) * (size_t)n);
    free(hits);
    return n;
}

static void write_hits(const Hit *h, int n, V3 *points, V3 *normals, int *materials, void **colliders)
{
    for (int i = 0; i < n; i++) {
        if (points) points[i] = h[i].point;
        if (normals) normals[i] = h[i].normal;
        /* Shapes keep no material id, so none is reported. */
        if (materials) materials[i] = 0;
        if (colliders) colliders[i] = h[i].actor;
    }
}

static Prim point_prim(V3 p, float r)
{
    Prim m;
    memset(&m, 0, sizeof m);
    m.a = m.b = p;
    m.r = r;
    return m;
}

static Prim box_prim(V3 c, V3 halfExtents)
{
    Prim m;
    memset(&m, 0, sizeof m);
    m.box = true;
    m.c = c;
    m.u[0] = v3(1, 0, 0);
    m.u[1] = v3(0, 1, 0);
    m.u[2] = v3(0, 0, 1);
    m.e = halfExtents;
    return m;
}

/* The engine's Line3: start and end. */
typedef struct { V3 start, end; } Line;

static int line_hits(Scene *s, const Line *l, int mask, Hit *out, int max)
{
    V3 d = sub(l->end, l->start);
    return sweep_all(s, point_prim(l->start, 0), unit(d, v3(0, 0, 1)), len(d), mask, true, NULL, out, max);
}

EXPORT bool PhysicsSceneComponent_CollideClosestWithLine(Scene *s, const Line *l, int mask, V3 *point, V3 *normal, int *material, void **collider)
{
    Hit h;
    if (line_hits(s, l, mask, &h, 1) == 0)
        return false;
    write_hits(&h, 1, point, normal, material, collider);
    return true;
}

EXPORT bool PhysicsSceneComponent_CollideAnyWithLine(Scene *s, const Line *l, int mask)
{
    Hit h;
    return line_hits(s, l, mask, &h, 1) > 0;
}

EXPORT int PhysicsSceneComponent_CollideAllWithLine(Scene *s, const Line *l, int mask, V3 *points, V3 *normals, int *materials, void **colliders, int max)
{
    Hit *h = malloc(sizeof(Hit) * (size_t)(max > 0 ? max : 1));
    int n = line_hits(s, l, mask, h, max);
    write_hits(h, n, points, normals, materials, colliders);
    free(h);
    return n;
}

static int overlaps(Scene *s, const Prim *ps, int count, int mask, bool useMask, const void *exclude, void **out, int max)
{
    int n = 0;
    for (int i = 0; i < s->actorCount && n < max; i++) {
        Actor *a = s->actors[i];
        if (!queryable(a, exclude) || (useMask && !in_mask(a, mask)))
            continue;
        for (int k = 0; k < count; k++) {
            V3 nn, p;
            if (actor_dist(&ps[k], a, &nn, &p) <= 0) {
                out[n++] = a;
                break;
            }
        }
    }
    return n;
}

EXPORT int PhysicsSceneComponent_CollideWithSphere(Scene *s, const V3 *center, float radius, int mask, void **out, int max)
{
    Prim p = point_prim(*center, radius);
    return overlaps(s, &p, 1, mask, true, NULL, out, max);
}

EXPORT int PhysicsSceneComponent_CollideWithCollider(Scene *s, Actor *collider, void **out, int max)
{
    Prim ps[16];
    int count = actor_prims(collider, ps, 16);
    return overlaps(s, ps, count, 0, false, collider, out, max);
}

EXPORT bool PhysicsSceneComponent_CollideClosestWithCollider(Scene *s, Actor *collider, const V3 *displacement, V3 *point, V3 *normal, void **out)
{
    Prim ps[16];
    int count = actor_prims(collider, ps, 16);
    Hit best = { FLT_MAX, { 0, 0, 0 }, { 0, 0, 0 }, NULL }, h;
    for (int k = 0; k < count; k++)
        if (sweep_all(s, ps[k], unit(*displacement, v3(0, 0, 1)), len(*displacement), 0, false, collider, &h, 1) && h.t < best.t)
            best = h;
    if (!best.actor)
        return false;
    write_hits(&best, 1, point, normal, NULL, out);
    return true;
}

EXPORT bool PhysicsSceneComponent_SphereSweepClosest(Scene *s, const V3 *center, float radius, const V3 *dir, float maxDist, int mask, void **actor, V3 *point, V3 *normal, void *exclude)
{
    Hit h;
    if (!sweep_all(s, point_prim(*center, radius), unit(*dir, v3(0, 0, 1)), maxDist, mask, true, exclude, &h, 1))
        return false;
    write_hits(&h, 1, point, normal, NULL, actor);
    return true;
}

EXPORT bool PhysicsSceneComponent_BoxSweepClosest(Scene *s, const V3 *center, const V3 *halfExtents, const V3 *dir, float maxDist, int mask, void **actor, V3 *point, V3 *normal, void *exclude)
{
    Hit h;
    if (!sweep_all(s, box_prim(*center, *halfExtents), unit(*dir, v3(0, 0, 1)), maxDist, mask, true, exclude, &h, 1))
        return false;
    write_hits(&h, 1, point, normal, NULL, actor);
    return true;
}

static int sweep_out(Scene *s, Prim m, const V3 *dir, float maxDist, int mask, V3 *points, V3 *normals, int *materials, void **colliders, int max, void *exclude)
{
    Hit *h = malloc(sizeof(Hit) * (size_t)(max > 0 ? max : 1));
    int n = sweep_all(s, m, unit(*dir, v3(0, 0, 1)), maxDist, mask, true, exclude, h, max);
    write_hits(h, n, points, normals, materials, colliders);
    free(h);
    return n;
}

EXPORT int PhysicsSceneComponent_SphereSweepAll(Scene *s, const V3 *center, float radius, const V3 *dir, float maxDist, int mask, V3 *points, V3 *normals, int *materials, void **colliders, int max, void *exclude)
{
    return sweep_out(s, point_prim(*center, radius), dir, maxDist, mask, points, normals, materials, colliders, max, exclude);
}

EXPORT int PhysicsSceneComponent_BoxSweepAll(Scene *s, const V3 *center, const V3 *halfExtents, const V3 *dir, float maxDist, int mask, V3 *points, V3 *normals, int *materials, void **colliders, int max, void *exclude)
{
    return sweep_out(s, box_prim(*center, *halfExtents), dir, maxDist, mask, points, normals, materials, colliders, max, exclude);
}

/* ---- the step ---- */

/* What a force, impulse, velocity or acceleration given to an actor amounts to over a step of dt. */
static float step_force(V3 force, V3 impulse, float dt)
{
    return len(add(force, dt > 0 ? mul(impulse, 1 / dt) : v3(0, 0, 0)));
}

static bool jointed_without_collision(const Actor *a, const Actor *b)
{
    for (int i = 0; i < jointCount; i++) {
        Joint *j = joints[i];
        if (j->type != J_NONE && !j->broken && !j->enableCollision &&
            ((j->body == a && j->parent == b) || (j->body == b && j->parent == a)))
            return true;
    }
    return false;
}

static bool touching(const Actor *a, const Actor *b)
{
    Prim ps[16];
    int count = actor_prims(a, ps, 16);
    for (int k = 0; k < count; k++) {
        V3 n, p;
        if (actor_dist(&ps[k], b, &n, &p) <= 0)
            return true;
    }
    return false;
}

EXPORT void PhysicsSceneComponent_Simulate_private(Scene *s, float dt)
{
    /* Joints: the force and torque a body was given this step against the joint's break forces. */
    for (int i = 0; i < jointCount; i++) {
        Joint *j = joints[i];
        if (j->type == J_NONE || j->broken || !j->active || !j->body || j->body->scene != s)
            continue;
        Actor *b = j->body;
        if (step_force(b->force, b->impulse, dt) > j->linearBreak || step_force(b->torque, b->angularImpulse, dt) > j->angularBreak) {
            j->broken = true;
            if (s->breakCount < 256)
                s->breaks[s->breakCount++] = j;
        }
    }
    for (int i = 0; i < s->actorCount; i++) {
        Actor *a = s->actors[i];
        a->force = a->impulse = a->torque = a->angularImpulse = v3(0, 0, 0);
    }

    /* Pairs: the shapes that overlap where they are, of actors not both static, whose layers collide. */
    Pair *now = NULL;
    int nowCount = 0, nowCap = 0;
    for (int i = 0; i < s->actorCount; i++) {
        for (int k = i + 1; k < s->actorCount; k++) {
            Actor *a = s->actors[i], *b = s->actors[k];
            if (!a->hasActor || !b->hasActor || (a->motion == M_STATIC && b->motion == M_STATIC))
                continue;
            if (!((s->collides[a->layer & 15] >> (b->layer & 15)) & 1))
                continue;
            bool trigger = a->trigger || b->trigger;
            if (!trigger && jointed_without_collision(a, b))
                continue;
            if (!touching(a, b))
                continue;
            if (nowCount == nowCap) {
                nowCap = nowCap ? nowCap * 2 : 8;
                now = realloc(now, sizeof(Pair) * (size_t)nowCap);
            }
            Pair p = { a, b, trigger };
            now[nowCount++] = p;
        }
    }
    for (int i = 0; i < nowCount; i++) {
        bool was = false;
        for (int k = 0; k < s->pairCount && !was; k++)
            was = s->pairs[k].a == now[i].a && s->pairs[k].b == now[i].b && s->pairs[k].trigger == now[i].trigger;
        if (was && now[i].trigger)
            continue;
        Events *l = now[i].trigger ? &s->triggers : &s->contacts;
        push_event(l, now[i].a, now[i].b, was ? T_STAY : T_ENTER);
        push_event(l, now[i].b, now[i].a, was ? T_STAY : T_ENTER);
    }
    for (int k = 0; k < s->pairCount; k++) {
        bool still = false;
        for (int i = 0; i < nowCount && !still; i++)
            still = s->pairs[k].a == now[i].a && s->pairs[k].b == now[i].b && s->pairs[k].trigger == now[i].trigger;
        if (still)
            continue;
        Events *l = s->pairs[k].trigger ? &s->triggers : &s->contacts;
        push_event(l, s->pairs[k].a, s->pairs[k].b, T_EXIT);
        push_event(l, s->pairs[k].b, s->pairs[k].a, T_EXIT);
    }
    free(s->pairs);
    s->pairs = now;
    s->pairCount = nowCount;
    s->pairCap = nowCap;
}

EXPORT void PhysicsSceneComponent_FetchResult_private(Scene *s, bool wait) { (void)s; (void)wait; }

static void hand_out(Events *from, bool triggers)
{
    for (int i = 0; i < from->n; i++) {
        Event *e = &from->a[i];
        push_event(triggers ? &e->self->triggers : &e->self->contacts, e->self, e->other, e->type);
    }
    from->n = 0;
}

EXPORT void PhysicsSceneComponent_ProcessTriggers_private(Scene *s) { hand_out(&s->triggers, true); }
EXPORT void PhysicsSceneComponent_ProcessContacts_private(Scene *s) { hand_out(&s->contacts, false); }

EXPORT int PhysicsSceneComponent_ProcessBreaks_private(Scene *s, void **out, int max)
{
    int n = s->breakCount < max ? s->breakCount : max;
    for (int i = 0; i < n; i++)
        out[i] = s->breaks[i];
    s->breakCount = 0;
    return n;
}

/* ---- rigid actors ---- */

EXPORT void *PhysicsRigidActorComponent_Construct(void)
{
    Actor *a = calloc(1, sizeof(Actor));
    a->kind = K_ACTOR;
    a->gravity = true;
    a->density = 1;
    a->mass = 1;
    a->linearDamping = 0.01f;
    a->angularDamping = 0.05f;
    a->contactOffset = 0.02f;
    a->pose.r.w = 1;
    a->pose.s = v3(1, 1, 1);
    return a;
}

static float volume(const Actor *a)
{
    const float pi = 3.14159265f;
    switch (a->geom) {
    case G_SPHERE: return 4.0f / 3.0f * pi * a->radius * a->radius * a->radius;
    case G_CAPSULE: return pi * a->radius * a->radius * (2 * a->halfHeight + 4.0f / 3.0f * a->radius);
    case G_BOX: return 8 * a->halfExtents.x * a->halfExtents.y * a->halfExtents.z;
    default: return 0;
    }
}

EXPORT void PhysicsRigidActorComponent_AddScene_private(Actor *a, Scene *s)
{
    if (a->scene == s)
        return;
    scene_remove(a);
    if (s->actorCount == s->actorCap) {
        s->actorCap = s->actorCap ? s->actorCap * 2 : 16;
        s->actors = realloc(s->actors, sizeof(Actor *) * (size_t)s->actorCap);
    }
    s->actors[s->actorCount++] = a;
    a->scene = s;
}

EXPORT void PhysicsRigidActorComponent_RemoveScene_private(Actor *a) { scene_remove(a); }

EXPORT void PhysicsRigidActorComponent_CreateRigidActor_private(Actor *a, const Xform *t, float density)
{
    a->hasActor = true;
    a->pose = *t;
    a->density = density;
    a->linearVelocity = a->angularVelocity = v3(0, 0, 0);
    a->force = a->impulse = a->torque = a->angularImpulse = v3(0, 0, 0);
    if (!a->massOverride) {
        float v = volume(a);
        a->mass = v > 0 ? density * v : 1;
    }
}

EXPORT void PhysicsRigidActorComponent_DestroyRigidActor_private(Actor *a) { a->hasActor = false; }
EXPORT bool PhysicsRigidActorComponent_HasRigidActor_private(Actor *a) { return a->hasActor; }
EXPORT bool PhysicsRigidActorComponent_HasDynamicRigidActor_private(Actor *a) { return a->hasActor && a->motion == M_DYNAMIC; }
EXPORT int PhysicsRigidActorComponent_GetMotion_private(Actor *a) { return a->motion; }
EXPORT void PhysicsRigidActorComponent_SetMotion_private(Actor *a, int m) { a->motion = m; }
EXPORT bool PhysicsRigidActorComponent_GetSimulatePhysics_private(Actor *a) { return a->simulate; }
EXPORT void PhysicsRigidActorComponent_SetSimulatePhysics_private(Actor *a, bool v) { a->simulate = v; }
EXPORT bool PhysicsRigidActorComponent_GetEnableGravity_private(Actor *a) { return a->gravity; }
EXPORT void PhysicsRigidActorComponent_SetEnableGravity_private(Actor *a, bool v) { a->gravity = v; }
EXPORT bool PhysicsRigidActorComponent_GetEnableCCD_private(Actor *a) { return a->ccd; }
EXPORT void PhysicsRigidActorComponent_SetEnableCCD_private(Actor *a, bool v) { a->ccd = v; }
EXPORT float PhysicsRigidActorComponent_GetMass_private(Actor *a) { return a->mass; }
EXPORT float PhysicsRigidActorComponent_GetLinearDamping_private(Actor *a) { return a->linearDamping; }
EXPORT void PhysicsRigidActorComponent_SetLinearDamping_private(Actor *a, float v) { a->linearDamping = v; }
EXPORT float PhysicsRigidActorComponent_GetAngularDamping_private(Actor *a) { return a->angularDamping; }
EXPORT void PhysicsRigidActorComponent_SetAngularDamping_private(Actor *a, float v) { a->angularDamping = v; }
EXPORT bool PhysicsRigidActorComponent_GetIsTrigger_private(Actor *a) { return a->trigger; }
EXPORT void PhysicsRigidActorComponent_SetIsTrigger_private(Actor *a, bool v) { a->trigger = v; }
EXPORT bool PhysicsRigidActorComponent_GetIsSleeping_private(Actor *a) { (void)a; return false; }
EXPORT void PhysicsRigidActorComponent_WakeUp_private(Actor *a) { (void)a; }
EXPORT void PhysicsRigidActorComponent_SetShapeContactOffset_private(Actor *a, float v) { a->contactOffset = v; }
EXPORT int PhysicsActorComponent_GetCollisionLayer_private(Actor *a) { return a->layer; }
EXPORT void PhysicsActorComponent_SetCollisionLayer_private(Actor *a, int layer) { a->layer = layer; }

EXPORT void PhysicsRigidActorComponent_SetMass_private(Actor *a, float mass, bool overrideMass)
{
    a->mass = mass;
    a->massOverride = overrideMass;
}

/* Adds v, given in mode, to the force or impulse; only a simulated dynamic actor takes any. */
static void give(const Actor *a, V3 *force, V3 *impulse, V3 v, int mode)
{
    if (a->motion != M_DYNAMIC || !a->simulate)
        return;
    float m = mode == F_ACCELERATION || mode == F_VELOCITY_CHANGE ? a->mass : 1;
    if (mode == F_IMPULSE || mode == F_VELOCITY_CHANGE)
        *impulse = add(*impulse, mul(v, m));
    else
        *force = add(*force, mul(v, m));
}

EXPORT void PhysicsRigidActorComponent_AddForce_private(Actor *a, const V3 *f, int mode) { give(a, &a->force, &a->impulse, *f, mode); }
EXPORT void PhysicsRigidActorComponent_AddTorque_private(Actor *a, const V3 *t, int mode) { give(a, &a->torque, &a->angularImpulse, *t, mode); }

EXPORT void PhysicsRigidActorComponent_ClearForce_private(Actor *a, int mode)
{
    if (mode == F_IMPULSE || mode == F_VELOCITY_CHANGE)
        a->impulse = v3(0, 0, 0);
    else
        a->force = v3(0, 0, 0);
}

EXPORT void PhysicsRigidActorComponent_ClearTorque_private(Actor *a, int mode)
{
    if (mode == F_IMPULSE || mode == F_VELOCITY_CHANGE)
        a->angularImpulse = v3(0, 0, 0);
    else
        a->torque = v3(0, 0, 0);
}
EXPORT void PhysicsRigidActorComponent_SetLinearVelocity_private(Actor *a, const V3 *v, bool wake) { (void)wake; a->linearVelocity = *v; }
EXPORT void PhysicsRigidActorComponent_GetLinearVelocity_private(Actor *a, V3 *ret) { *ret = a->linearVelocity; }
EXPORT void PhysicsRigidActorComponent_SetAngularVelocity_private(Actor *a, const V3 *v, bool wake) { (void)wake; a->angularVelocity = *v; }
EXPORT void PhysicsRigidActorComponent_GetAngularVelocity_private(Actor *a, V3 *ret) { *ret = a->angularVelocity; }
EXPORT void PhysicsRigidActorComponent_SyncFromGameObjectKinematic_private(Actor *a, const Xform *t) { a->pose = *t; }

EXPORT void PhysicsRigidActorComponent_GetTransform_private(Actor *a, const Xform *current, Xform *ret)
{
    *ret = *current;
    if (a->hasActor) {
        ret->t = a->pose.t;
        ret->r = a->pose.r;
    }
}

EXPORT void PhysicsRigidActorComponent_CreateSphereGeometry_private(Actor *a, float radius)
{
    a->geom = G_SPHERE;
    a->radius = radius;
}

/* size is the box's full extent along each axis. */
EXPORT void PhysicsRigidActorComponent_CreateBoxGeometry_private(Actor *a, const V3 *size)
{
    a->geom = G_BOX;
    a->halfExtents = mul(*size, 0.5f);
}

EXPORT void PhysicsRigidActorComponent_CreateCapsuleGeometry_private(Actor *a, float halfHeight, float radius)
{
    a->geom = G_CAPSULE;
    a->halfHeight = halfHeight;
    a->radius = radius;
}

EXPORT void PhysicsRigidActorComponent_DestroyGeometry_private(Actor *a) { a->geom = G_NONE; }

EXPORT bool PhysicsRigidActorComponent_CreateShape_private(Actor *a, const V3 *center, void **material)
{
    (void)material;
    a->compoundCount = 0;
    a->center = *center;
    a->hasShape = a->geom != G_NONE;
    return a->hasShape;
}

EXPORT bool PhysicsRigidActorComponent_CreateCompoundShape_private(Actor *a, Actor **colliders, int count)
{
    free(a->compound);
    a->compound = malloc(sizeof(Actor *) * (size_t)(count > 0 ? count : 1));
    memcpy(a->compound, colliders, sizeof(Actor *) * (size_t)count);
    a->compoundCount = count;
    a->hasShape = count > 0;
    return a->hasShape;
}

EXPORT void PhysicsRigidActorComponent_DestroyShape_private(Actor *a)
{
    a->hasShape = false;
    a->compoundCount = 0;
}

EXPORT bool PhysicsRigidActorComponent_HasShape(Actor *a) { return a->hasShape; }
EXPORT void PhysicsRigidActorComponent_SetOnTrigger_private(Actor *a, TouchCallback cb) { a->onTrigger = cb; }
EXPORT void PhysicsRigidActorComponent_SetOnContact_private(Actor *a, TouchCallback cb) { a->onContact = cb; }

static void run(Actor *a, Events *l, TouchCallback cb)
{
    int n = l->n;
    Event *copy = malloc(sizeof(Event) * (size_t)(n > 0 ? n : 1));
    memcpy(copy, l->a, sizeof(Event) * (size_t)n);
    l->n = 0;
    for (int i = 0; i < n && cb; i++)
        cb(a, copy[i].other, copy[i].type);
    free(copy);
}

EXPORT void PhysicsRigidActorComponent_RunTriggers(Actor *a) { run(a, &a->triggers, a->onTrigger); }
EXPORT void PhysicsRigidActorComponent_RunContacts(Actor *a) { run(a, &a->contacts, a->onContact); }

/* ---- joints ---- */

EXPORT void *ConstraintComponent_Construct(void)
{
    Joint *j = calloc(1, sizeof(Joint));
    j->kind = K_JOINT;
    j->active = true;
    j->linearBreak = FLT_MAX;
    j->angularBreak = FLT_MAX;
    if (jointCount == jointCap) {
        jointCap = jointCap ? jointCap * 2 : 16;
        joints = realloc(joints, sizeof(Joint *) * (size_t)jointCap);
    }
    joints[jointCount++] = j;
    return j;
}

EXPORT void ConstraintComponent_Destruct(Joint *j)
{
    for (int i = 0; i < jointCount; i++) {
        if (joints[i] == j) {
            joints[i] = joints[--jointCount];
            break;
        }
    }
    free(j);
}

static void make_joint(Joint *j, int type, Actor *body, Actor *parent)
{
    j->type = type;
    j->broken = false;
    j->body = body;
    j->parent = parent;
}

EXPORT void ConstraintComponent_CreateFixedConstraint_private(Joint *j, Actor *body, Actor *parent, const V3 *offset, const Xform *frame)
{
    make_joint(j, J_FIXED, body, parent);
    j->pivot = *offset;
    j->frame = *frame;
}

EXPORT void ConstraintComponent_CreateHingeConstraint_private(Joint *j, Actor *body, Actor *parent, const V3 *pivot, const V3 *axis)
{
    make_joint(j, J_HINGE, body, parent);
    j->pivot = *pivot;
    j->axis = *axis;
}

EXPORT void ConstraintComponent_CreateLimitedHingeConstraint_private(Joint *j, Actor *body, Actor *parent, const V3 *pivot, const V3 *axis, float minLimit, float maxLimit)
{
    make_joint(j, J_LIMITED_HINGE, body, parent);
    j->pivot = *pivot;
    j->axis = *axis;
    j->minLimit = minLimit;
    j->maxLimit = maxLimit;
}

EXPORT void ConstraintComponent_CreateAndAddD6Joint(Joint *j, Actor *body, Actor *parent, const V3 *offset, const LinearData *linear, const ConeData *cone, const TwistData *twist)
{
    make_joint(j, J_D6, body, parent);
    j->pivot = *offset;
    j->linear = *linear;
    j->cone = *cone;
    j->twist = *twist;
}

EXPORT void ConstraintComponent_DestroyConstraint_private(Joint *j) { j->type = J_NONE; }
EXPORT bool ConstraintComponent_HasConstraint_private(Joint *j) { return j->type != J_NONE; }
EXPORT void ConstraintComponent_SetActive_private(Joint *j, bool v) { j->active = v; }
EXPORT bool ConstraintComponent_GetEnableCollision_private(Joint *j) { return j->enableCollision; }
EXPORT void ConstraintComponent_SetEnableCollision_private(Joint *j, bool v) { j->enableCollision = v; }
EXPORT bool ConstraintComponent_GetDisablePreprocessing_private(Joint *j) { return j->disablePreprocessing; }
EXPORT void ConstraintComponent_SetDisablePreprocessing_private(Joint *j, bool v) { j->disablePreprocessing = v; }
EXPORT float ConstraintComponent_GetLinearBreakForce(Joint *j) { return j->linearBreak; }
EXPORT float ConstraintComponent_GetAngularBreakForce(Joint *j) { return j->angularBreak; }

EXPORT void ConstraintComponent_SetBreakForce(Joint *j, float linear, float angular)
{
    j->linearBreak = linear;
    j->angularBreak = angular;
}

/* ---- destruction of any physics object ---- */

EXPORT void PhysicsObjectComponent_Destruct(void *self)
{
    int kind = *(int *)self;
    if (kind == K_ACTOR) {
        Actor *a = self;
        scene_remove(a);
        for (int i = 0; i < jointCount; i++) {
            if (joints[i]->body == a || joints[i]->parent == a) {
                joints[i]->type = J_NONE;
                joints[i]->body = joints[i]->body == a ? NULL : joints[i]->body;
                joints[i]->parent = joints[i]->parent == a ? NULL : joints[i]->parent;
            }
        }
        free(a->compound);
        free(a->triggers.a);
        free(a->contacts.a);
    } else if (kind == K_SCENE) {
        Scene *s = self;
        while (s->actorCount > 0)
            scene_remove(s->actors[0]);
        free(s->actors);
        free(s->pairs);
        free(s->triggers.a);
        free(s->contacts.a);
    }
    free(self);
}
